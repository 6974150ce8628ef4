/*
 * Opens the Entity Framework object context for the Garratix model. It sets up how the context
 * connects and times out, exposes entity collections as lazily created ObjectSet properties, and
 * wraps database stored procedures as typed methods. Every set property caches its ObjectSet in a
 * backing field on first access, so one context instance hands out one set per entity type. Every
 * procedure wrapper follows the same path. Each nullable argument becomes an ObjectParameter that
 * holds either the value or only its CLR type. The wrapper then hands the parameters to
 * ExecuteFunction. Procedures that return rows yield an ObjectResult of a result type, and the
 * others return an int.
 */
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Notifs;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Tours;
using Garratix.Common;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext
    {
        /// <summary>
        /// Uses the "name=" form, so the connection string is read from the application
        /// configuration entry GarratixEntities. The second argument fixes the default container,
        /// so entity set names below resolve without a container prefix.
        /// </summary>
        public GarratixObjectContext() : base("name=GarratixEntities", "GarratixEntities")
        {
            // With lazy loading on, reading a navigation property of a loaded entity runs a query
            // on demand. That only works while this context is still open, so related data read
            // after disposal fails instead of loading.
            this.ContextOptions.LazyLoadingEnabled = true;
            // CommandTimeout is in seconds, so 300 gives each command up to five minutes,
            // including the stored procedure calls further down.
            this.CommandTimeout = 300;
        }

        /// <summary>
        /// Takes a full entity connection string, with metadata, provider and store connection,
        /// instead of a configuration name. The container name is still fixed, so the set names
        /// below resolve the same way.
        /// </summary>
        public GarratixObjectContext(string connectionString) : base(connectionString, "GarratixEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            this.CommandTimeout = 300;
        }

        /// <summary>
        /// Builds the context over an EntityConnection the caller has already created, with the
        /// same default container as the other constructors.
        /// </summary>
        public GarratixObjectContext(System.Data.EntityClient.EntityConnection connection) : base(
            connection, "GarratixEntities")
        {
            // Only lazy loading is set here, so CommandTimeout stays at the provider default. Long
            // procedures run through a context built this way can time out sooner than with the
            // other two constructors.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #region **************************** DBSetss ********************

        /// <summary>
        /// Each set property uses the same pattern. The backing field starts null, the first get
        /// creates the ObjectSet, and every later get on this context returns that same instance.
        /// </summary>
        public ObjectSet<Doctor> Doctors
        {
            get
            {
                // The null check makes creation happen once per context. Later reads skip
                // CreateObjectSet and reuse the cached set with its tracked entities.
                if (_Doctors == null)
                {
                    // The string is the entity set name inside the GarratixEntities container.
                    // CreateObjectSet fails if no set of that name holds the given type, so
                    // renaming the set in the model means changing this literal too.
                    _Doctors = base.CreateObjectSet<Doctor>("Doctors");
                }

                return _Doctors;
            }
        }

        public ObjectSet<DoctorAddress> DoctorAddresses
        {
            get
            {
                if (_DoctorAddresses == null)
                {
                    _DoctorAddresses = base.CreateObjectSet<DoctorAddress>("DoctorAddresses");
                }

                return _DoctorAddresses;
            }
        }

        /// <summary>
        /// Same cached pattern. Entities added or attached through this set are tracked by this
        /// context and written by its SaveChanges.
        /// </summary>
        public ObjectSet<DoctorBuilding> DoctorBuildings
        {
            get
            {
                if (_DoctorBuildings == null)
                {
                    _DoctorBuildings = base.CreateObjectSet<DoctorBuilding>("DoctorBuildings");
                }

                return _DoctorBuildings;
            }
        }

        public ObjectSet<DoctorContactInfo> DoctorContactInfoes
        {
            get
            {
                if (_DoctorContactInfoes == null)
                {
                    _DoctorContactInfoes = base.CreateObjectSet<DoctorContactInfo>("DoctorContactInfoes");
                }

                return _DoctorContactInfoes;
            }
        }

        public ObjectSet<DoctorDoctorBuilding> DoctorDoctorBuildings
        {
            get
            {
                if (_DoctorDoctorBuildings == null)
                {
                    _DoctorDoctorBuildings = base.CreateObjectSet<DoctorDoctorBuilding>("DoctorDoctorBuildings");
                }

                return _DoctorDoctorBuildings;
            }
        }

        /// <summary>
        /// Same cached pattern. The set name keeps the model's pluralisation as it stands, and the
        /// literal must match it character for character.
        /// </summary>
        public ObjectSet<DoctorHamayesh> DoctorHamayeshs
        {
            get
            {
                if (_DoctorHamayeshs == null)
                {
                    _DoctorHamayeshs = base.CreateObjectSet<DoctorHamayesh>("DoctorHamayeshs");
                }

                return _DoctorHamayeshs;
            }
        }

        public ObjectSet<DoctorHospital> DoctorHospitals
        {
            get
            {
                if (_DoctorHospitals == null)
                {
                    _DoctorHospitals = base.CreateObjectSet<DoctorHospital>("DoctorHospitals");
                }

                return _DoctorHospitals;
            }
        }

        public ObjectSet<DoctorSkill> DoctorSkills
        {
            get
            {
                if (_DoctorSkills == null)
                {
                    _DoctorSkills = base.CreateObjectSet<DoctorSkill>("DoctorSkills");
                }

                return _DoctorSkills;
            }
        }

        /// <summary>
        /// Same cached pattern. Queries built on the set run against the store only when
        /// enumerated, not when the property is read.
        /// </summary>
        public ObjectSet<DoctorTime> DoctorTimes
        {
            get
            {
                if (_DoctorTimes == null)
                {
                    _DoctorTimes = base.CreateObjectSet<DoctorTime>("DoctorTimes");
                }

                return _DoctorTimes;
            }
        }

        public ObjectSet<DoctorTradeZone> DoctorTradeZones
        {
            get
            {
                if (_DoctorTradeZones == null)
                {
                    _DoctorTradeZones = base.CreateObjectSet<DoctorTradeZone>("DoctorTradeZones");
                }

                return _DoctorTradeZones;
            }
        }

        public ObjectSet<DoctorVisit> DoctorVisits
        {
            get
            {
                if (_DoctorVisits == null)
                {
                    _DoctorVisits = base.CreateObjectSet<DoctorVisit>("DoctorVisits");
                }

                return _DoctorVisits;
            }
        }

        public ObjectSet<DoctorVisitSample> DoctorVisitSamples
        {
            get
            {
                if (_DoctorVisitSamples == null)
                {
                    _DoctorVisitSamples = base.CreateObjectSet<DoctorVisitSample>("DoctorVisitSamples");
                }

                return _DoctorVisitSamples;
            }
        }

        /// <summary>
        /// Same cached pattern. This set and the Doctor sets above share one change tracker,
        /// because they come from the same context.
        /// </summary>
        public ObjectSet<Skill> Skills
        {
            get
            {
                if (_Skills == null)
                {
                    _Skills = base.CreateObjectSet<Skill>("Skills");
                }

                return _Skills;
            }
        }

        /// <summary>
        /// Same lazy pattern written without braces and with explicit this. It behaves like the
        /// braced properties: it creates on first read and returns the cached set afterwards.
        /// </summary>
        public ObjectSet<Grade> Grades
        {
            get
            {
                if (this._Grades == null)
                    this._Grades = base.CreateObjectSet<Grade>("Grades");
                return this._Grades;
            }
        }

        public ObjectSet<Location> Locations
        {
            get
            {
                // Same single-creation rule. The set is created only while the field is still
                // null.
                if (this._Locations == null)
                    this._Locations = base.CreateObjectSet<Location>("Locations");
                return this._Locations;
            }
        }

        public ObjectSet<FavoriteDoctor> FavoriteDoctors
        {
            get
            {
                if (_FavoriteDoctors == null)
                {
                    // Same cached pattern, calling CreateObjectSet through this instead of base,
                    // with the same set name rule.
                    _FavoriteDoctors = this.CreateObjectSet<FavoriteDoctor>("FavoriteDoctors");
                }

                return _FavoriteDoctors;
            }
        }

        public ObjectSet<TblActionType> TblActionTypes
        {
            get
            {
                if (_TblActionTypes == null)
                {
                    _TblActionTypes = base.CreateObjectSet<TblActionType>("TblActionTypes");
                }

                return _TblActionTypes;
            }
        }

        public ObjectSet<TradeZone> TradeZones
        {
            get
            {
                if (_TradeZones == null)
                {
                    // Same cached pattern. The literal must match the model's set name, just as
                    // for the other properties.
                    _TradeZones = base.CreateObjectSet<TradeZone>("TradeZones");
                }

                return _TradeZones;
            }
        }

        public ObjectSet<TradeZoneLocation> TradeZoneLocations
        {
            get
            {
                if (_TradeZoneLocations == null)
                {
                    _TradeZoneLocations = base.CreateObjectSet<TradeZoneLocation>("TradeZoneLocations");
                }

                return _TradeZoneLocations;
            }
        }

        public ObjectSet<DarokhaneAddress> DarokhaneAddresses
        {
            get
            {
                if (_DarokhaneAddresses == null)
                {
                    // Same cached pattern, for an entity type brought in from the Darokhanes
                    // namespace.
                    _DarokhaneAddresses = base.CreateObjectSet<DarokhaneAddress>("DarokhaneAddresses");
                }

                return _DarokhaneAddresses;
            }
        }

        public ObjectSet<DarokhaneDoctor> DarokhaneDoctors
        {
            get
            {
                if (_DarokhaneDoctors == null)
                {
                    _DarokhaneDoctors = base.CreateObjectSet<DarokhaneDoctor>("DarokhaneDoctors");
                }

                return _DarokhaneDoctors;
            }
        }

        public ObjectSet<Hamayesh> Hamayeshes
        {
            get
            {
                if (_Hamayeshes == null)
                {
                    _Hamayeshes = base.CreateObjectSet<Hamayesh>("Hamayeshes");
                }

                return _Hamayeshes;
            }
        }

        public ObjectSet<ActionPlanClockSet> ActionPlanClockSets
        {
            get
            {
                if (_ActionPlanClockSets == null)
                {
                    // Same cached pattern. The set is bound to this context only; a set from
                    // another context instance tracks its entities separately.
                    _ActionPlanClockSets = base.CreateObjectSet<ActionPlanClockSet>("ActionPlanClockSets");
                }

                return _ActionPlanClockSets;
            }
        }

        public ObjectSet<CallType> CallTypes
        {
            get
            {
                if (_CallTypes == null)
                {
                    _CallTypes = base.CreateObjectSet<CallType>("CallTypes");
                }

                return _CallTypes;
            }
        }

        public ObjectSet<User> Users
        {
            get
            {
                if (_Users == null)
                {
                    // Same cached pattern. Reading the property does not query the database; only
                    // enumerating a query over it does.
                    _Users = base.CreateObjectSet<User>("Users");
                }

                return _Users;
            }
        }

        public ObjectSet<ActionPlanType> ActionPlanTypes
        {
            get
            {
                if (_ActionPlanTypes == null)
                {
                    _ActionPlanTypes = base.CreateObjectSet<ActionPlanType>("ActionPlanTypes");
                }

                return _ActionPlanTypes;
            }
        }

        public ObjectSet<Department> Departments
        {
            get
            {
                if (_Departments == null)
                {
                    _Departments = base.CreateObjectSet<Department>("Departments");
                }

                return _Departments;
            }
        }

        public ObjectSet<VLocation> VLocations
        {
            get
            {
                if (_VLocations == null)
                {
                    // Same cached pattern, using the set name exactly as the model spells it.
                    _VLocations = base.CreateObjectSet<VLocation>("VLocations");
                }

                return _VLocations;
            }
        }

        public ObjectSet<Hospital> Hospitals
        {
            get
            {
                if (_Hospitals == null)
                {
                    _Hospitals = base.CreateObjectSet<Hospital>("Hospitals");
                }

                return _Hospitals;
            }
        }

        public ObjectSet<HospitalAddress> HospitalAddresses
        {
            get
            {
                if (_HospitalAddresses == null)
                {
                    _HospitalAddresses = base.CreateObjectSet<HospitalAddress>("HospitalAddresses");
                }

                return _HospitalAddresses;
            }
        }

        public ObjectSet<Product> Products
        {
            get
            {
                if (_Products == null)
                {
                    // Same cached pattern. An entity loaded through this set can lazily load its
                    // related data while this context is alive.
                    _Products = base.CreateObjectSet<Product>("Products");
                }

                return _Products;
            }
        }

        public ObjectSet<Date> Dates
        {
            get
            {
                if (_Dates == null)
                {
                    // Same cached pattern, and the last set property before the procedure
                    // wrappers.
                    _Dates = base.CreateObjectSet<Date>("Dates");
                }

                return _Dates;
            }
        }

        #endregion


        #region **************************** Functions ********************

        /// <summary>
        /// SP_MW_Invoice_Kartabl ستاد و فروشگاه
        /// </summary>
        public ObjectResult<InvoiceSearch> SP_MW_Invoice_Kartabl(int? EntityID, string UserIDs, string ProductIDs,
            string LocationIDs, string PakhshIDs, string DoctorIDs, string DarokhaneIDs, string InvoiceDateFrom,
            string InvoiceDateTo, int? InvoiceStatusDfnID, int? InvoiceDetailStatusDfnID, int? CauseNoInvoiceDfnID,
            int? PaymentTypeDfnID, string OrdererName, string DeliveryDays, string DeliveryTime_From,
            string DeliveryTime_To, int? DarokhanePakhshCodeDetectStatusDfnID, string InvoiceDesc, int? StartIndex,
            int? RecordNum, ObjectParameter TotalCount)
        {
            // Every nullable argument is converted the same way. With a value, the parameter
            // carries that value. Without one, it is created with only its CLR type, so the
            // procedure receives a typed NULL instead of the parameter being left out.
            ObjectParameter entityIDParameter;
            if (EntityID.HasValue)
            {
                entityIDParameter = new ObjectParameter("EntityID", EntityID);
            }
            else
            {
                entityIDParameter = new ObjectParameter("EntityID", typeof(int));
            }

            ObjectParameter Str_Department_UserParameter;
            // The cast to object makes this a plain reference check. Only null takes the
            // typed-NULL branch, while an empty string counts as a value and is sent as an empty
            // string.
            if ((object)UserIDs != null)
            {
                // The C# argument UserIDs is sent under the procedure parameter name
                // Str_Department_User. The database name is the one that must match the function
                // import, not the C# name.
                Str_Department_UserParameter = new ObjectParameter("Str_Department_User", UserIDs);
            }
            else
            {
                Str_Department_UserParameter = new ObjectParameter("Str_Department_User", typeof(string));
            }

            ObjectParameter Str_ProductGroup_ProductParameter;
            if ((object)ProductIDs != null)
            {
                // ProductIDs maps to Str_ProductGroup_Product. Renaming the C# argument changes
                // nothing, but renaming this literal breaks the call.
                Str_ProductGroup_ProductParameter = new ObjectParameter("Str_ProductGroup_Product", ProductIDs);
            }
            else
            {
                Str_ProductGroup_ProductParameter = new ObjectParameter("Str_ProductGroup_Product", typeof(string));
            }

            ObjectParameter Str_Location_TreeCodeParameter;
            if ((object)LocationIDs != null)
            {
                // LocationIDs is forwarded under Str_Location_TreeCode as a single string. No
                // splitting or format check happens here, so the procedure receives the text
                // exactly as given.
                Str_Location_TreeCodeParameter = new ObjectParameter("Str_Location_TreeCode", LocationIDs);
            }
            else
            {
                Str_Location_TreeCodeParameter = new ObjectParameter("Str_Location_TreeCode", typeof(string));
            }

            ObjectParameter Str_PakhshMarkazIDParameter;
            if ((object)PakhshIDs != null)
            {
                // PakhshIDs likewise travels under a different database name, Str_PakhshMarkazID.
                Str_PakhshMarkazIDParameter = new ObjectParameter("Str_PakhshMarkazID", PakhshIDs);
            }
            else
            {
                Str_PakhshMarkazIDParameter = new ObjectParameter("Str_PakhshMarkazID", typeof(string));
            }

            ObjectParameter DoctorIDsParameter;
            if ((object)DoctorIDs != null)
            {
                // DoctorIDs is a delimited list in one string. For example, "3,7,12" reaches the
                // procedure unchanged, because this method never parses it.
                DoctorIDsParameter = new ObjectParameter("DoctorIDs", DoctorIDs);
            }
            else
            {
                DoctorIDsParameter = new ObjectParameter("DoctorIDs", typeof(string));
            }

            ObjectParameter DarokhaneIDsParameter;
            if ((object)DarokhaneIDs != null)
            {
                DarokhaneIDsParameter = new ObjectParameter("DarokhaneIDs", DarokhaneIDs);
            }
            else
            {
                DarokhaneIDsParameter = new ObjectParameter("DarokhaneIDs", typeof(string));
            }

            // Date bounds are passed as strings with no parsing or range check. A From value later
            // than To is sent as is, and what it means is decided by the procedure.
            ObjectParameter InvoiceDateFromParameter;
            if ((object)InvoiceDateFrom != null)
            {
                InvoiceDateFromParameter = new ObjectParameter("InvoiceDateFrom", InvoiceDateFrom);
            }
            else
            {
                InvoiceDateFromParameter = new ObjectParameter("InvoiceDateFrom", typeof(string));
            }

            ObjectParameter InvoiceDateToParameter;
            if ((object)InvoiceDateTo != null)
            {
                InvoiceDateToParameter = new ObjectParameter("InvoiceDateTo", InvoiceDateTo);
            }
            else
            {
                InvoiceDateToParameter = new ObjectParameter("InvoiceDateTo", typeof(string));
            }

            ObjectParameter InvoiceStatusDfnIDParameter;
            // Integer filters use HasValue. Zero is a real value and is sent as 0, while a missing
            // value is sent as NULL.
            if (InvoiceStatusDfnID.HasValue)
            {
                InvoiceStatusDfnIDParameter = new ObjectParameter("InvoiceStatusDfnID", InvoiceStatusDfnID);
            }
            else
            {
                InvoiceStatusDfnIDParameter = new ObjectParameter("InvoiceStatusDfnID", typeof(int));
            }

            ObjectParameter InvoiceDetailStatusDfnIDParameter;
            if (InvoiceDetailStatusDfnID.HasValue)
            {
                InvoiceDetailStatusDfnIDParameter =
                    new ObjectParameter("InvoiceDetailStatusDfnID", InvoiceDetailStatusDfnID);
            }
            else
            {
                InvoiceDetailStatusDfnIDParameter = new ObjectParameter("InvoiceDetailStatusDfnID", typeof(int));
            }


            ObjectParameter CauseNoInvoiceDfnIDParameter;
            if (CauseNoInvoiceDfnID.HasValue)
            {
                // CauseNoInvoiceDfnID is built here but appears later in the ExecuteFunction
                // argument list than its position in the signature, which is harmless because
                // parameters bind by name.
                CauseNoInvoiceDfnIDParameter = new ObjectParameter("CauseNoInvoiceDfnID", CauseNoInvoiceDfnID);
            }
            else
            {
                CauseNoInvoiceDfnIDParameter = new ObjectParameter("CauseNoInvoiceDfnID", typeof(int));
            }

            ObjectParameter PaymentTypeDfnIDParameter;
            if (PaymentTypeDfnID.HasValue)
            {
                PaymentTypeDfnIDParameter = new ObjectParameter("PaymentTypeDfnID", PaymentTypeDfnID);
            }
            else
            {
                PaymentTypeDfnIDParameter = new ObjectParameter("PaymentTypeDfnID", typeof(int));
            }

            ObjectParameter OrdererNameParameter;
            // OrdererName is passed as free text, and any matching rule lives in the procedure.
            if ((object)OrdererName != null)
            {
                OrdererNameParameter = new ObjectParameter("OrdererName", OrdererName);
            }
            else
            {
                OrdererNameParameter = new ObjectParameter("OrdererName", typeof(string));
            }

            ObjectParameter DeliveryDaysParameter;
            // The delivery day and time filters are strings passed without parsing. A From time
            // later than the To time is not rejected here.
            if ((object)DeliveryDays != null)
            {
                DeliveryDaysParameter = new ObjectParameter("DeliveryDays", DeliveryDays);
            }
            else
            {
                DeliveryDaysParameter = new ObjectParameter("DeliveryDays", typeof(string));
            }

            ObjectParameter DeliveryTime_FromParameter;
            if ((object)DeliveryTime_From != null)
            {
                DeliveryTime_FromParameter = new ObjectParameter("DeliveryTime_From", DeliveryTime_From);
            }
            else
            {
                DeliveryTime_FromParameter = new ObjectParameter("DeliveryTime_From", typeof(string));
            }

            ObjectParameter DeliveryTime_ToParameter;
            if ((object)DeliveryTime_To != null)
            {
                DeliveryTime_ToParameter = new ObjectParameter("DeliveryTime_To", DeliveryTime_To);
            }
            else
            {
                DeliveryTime_ToParameter = new ObjectParameter("DeliveryTime_To", typeof(string));
            }

            ObjectParameter DarokhanePakhshCodeDetectStatusDfnIDParameter;
            if (DarokhanePakhshCodeDetectStatusDfnID.HasValue)
            {
                // Built like the other integer filters: the value when present, otherwise a typed
                // int NULL.
                DarokhanePakhshCodeDetectStatusDfnIDParameter = new ObjectParameter(
                    "DarokhanePakhshCodeDetectStatusDfnID", DarokhanePakhshCodeDetectStatusDfnID);
            }
            else
            {
                DarokhanePakhshCodeDetectStatusDfnIDParameter =
                    new ObjectParameter("DarokhanePakhshCodeDetectStatusDfnID", typeof(int));
            }

            ObjectParameter InvoiceDescParameter;
            if ((object)InvoiceDesc != null)
            {
                // InvoiceDesc sits near the end of the signature but goes into the middle of the
                // ExecuteFunction call, again relying on binding by name.
                InvoiceDescParameter = new ObjectParameter("InvoiceDesc", InvoiceDesc);
            }
            else
            {
                InvoiceDescParameter = new ObjectParameter("InvoiceDesc", typeof(string));
            }

            ObjectParameter StartIndexParameter;
            // StartIndex and RecordNum are passed without validation, so zero or negative values
            // reach the procedure as they are. The wrapper computes no paging of its own.
            if (StartIndex.HasValue)
            {
                StartIndexParameter = new ObjectParameter("StartIndex", StartIndex);
            }
            else
            {
                StartIndexParameter = new ObjectParameter("StartIndex", typeof(int));
            }

            ObjectParameter RecordNumParameter;
            if (RecordNum.HasValue)
            {
                RecordNumParameter = new ObjectParameter("RecordNum", RecordNum);
            }
            else
            {
                RecordNumParameter = new ObjectParameter("RecordNum", typeof(int));
            }

            // The parameter order here differs from the method signature, and binding is by name,
            // so reordering the list is harmless while renaming a parameter is not. TotalCount
            // comes from the caller. Its Value is filled only after the returned ObjectResult has
            // been read through, and that result can be enumerated only once.
            return base.ExecuteFunction<InvoiceSearch>("SP_MW_Invoice_Kartabl",
                Str_Department_UserParameter,
                Str_ProductGroup_ProductParameter,
                Str_Location_TreeCodeParameter, Str_PakhshMarkazIDParameter, entityIDParameter, DoctorIDsParameter,
                DarokhaneIDsParameter, InvoiceDateFromParameter, InvoiceDateToParameter,
                InvoiceStatusDfnIDParameter, InvoiceDetailStatusDfnIDParameter, InvoiceDescParameter,
                PaymentTypeDfnIDParameter, OrdererNameParameter, DeliveryDaysParameter, DeliveryTime_FromParameter,
                DeliveryTime_ToParameter,
                CauseNoInvoiceDfnIDParameter, DarokhanePakhshCodeDetectStatusDfnIDParameter,
                StartIndexParameter, RecordNumParameter, TotalCount);
        }

        /// <summary>
        /// SP_MW_Get_DarokhaneVisitInvoiceDetail
        /// </summary>
        public ObjectResult<GetDarokhaneVisitInvoiceDetails> SP_MW_Get_DarokhaneVisitInvoiceDetail(
            int? DarokhaneVisitInvoiceID)
        {
            // Wraps a single-ID lookup. A null ID is sent as a typed NULL, and the rows that come
            // back are materialised as GetDarokhaneVisitInvoiceDetails.
            ObjectParameter DarokhaneVisitInvoiceIDParameter;
            if (DarokhaneVisitInvoiceID.HasValue)
            {
                DarokhaneVisitInvoiceIDParameter =
                    new ObjectParameter("DarokhaneVisitInvoiceID", DarokhaneVisitInvoiceID);
            }
            else
            {
                DarokhaneVisitInvoiceIDParameter = new ObjectParameter("DarokhaneVisitInvoiceID", typeof(int));
            }

            // Returns an ObjectResult that runs once. Callers that need the rows twice must copy
            // them into a list first.
            return base.ExecuteFunction<GetDarokhaneVisitInvoiceDetails>("SP_MW_Get_DarokhaneVisitInvoiceDetail",
                DarokhaneVisitInvoiceIDParameter);
        }

        /// <summary>
        /// SP_MW_Get_DarokhaneVisitInvoiceDetails_ForSend
        /// </summary>
        public ObjectResult<GetDarokhaneVisitInvoice_ForSend> SP_MW_Get_DarokhaneVisitInvoiceDetails_ForSend(
            string DarokhaneVisitInvoiceIDs)
        {
            // Takes several invoice IDs packed into one string, under the procedure parameter name
            // Str_DarokhaneVisitInvoiceID.
            ObjectParameter DarokhaneVisitInvoiceIDParameter;

            // Only a null string takes the empty branch, and any non-null text, even an empty one,
            // is forwarded unchanged.
            if ((object)DarokhaneVisitInvoiceIDs != null)
            {
                DarokhaneVisitInvoiceIDParameter =
                    new ObjectParameter("Str_DarokhaneVisitInvoiceID", DarokhaneVisitInvoiceIDs);
            }
            else
            {
                DarokhaneVisitInvoiceIDParameter = new ObjectParameter("Str_DarokhaneVisitInvoiceID", typeof(int));
            }

            // The function import name passed here is the one the model must contain. It is
            // independent of this method's own name.
            return base.ExecuteFunction<GetDarokhaneVisitInvoice_ForSend>(
                "SP_MW_GetDarokhaneVisitInvoice_ForSend", DarokhaneVisitInvoiceIDParameter);
        }

        /// <summary>
        /// SP_MW_DarokhaneVisitInvoiceDetails_Staus_Up
        /// </summary>
        public int SP_MW_DarokhaneVisitInvoiceDetails_Staus_Up(string DarokhaneVisitInvoiceDetailsIDs)
        {
            // Packs the detail IDs for the status update into one string parameter.
            ObjectParameter DarokhaneVisitInvoiceDetailsIDParameter;

            if ((object)DarokhaneVisitInvoiceDetailsIDs != null)
            {
                DarokhaneVisitInvoiceDetailsIDParameter =
                    new ObjectParameter("Str_DarokhaneVisitInvoiceDetailID", DarokhaneVisitInvoiceDetailsIDs);
            }
            else
            {
                DarokhaneVisitInvoiceDetailsIDParameter =
                    new ObjectParameter("Str_DarokhaneVisitInvoiceDetailID", typeof(int));
            }

            // The non-generic ExecuteFunction returns the affected-row count that the store
            // reports for the procedure call, not a result set.
            return base.ExecuteFunction("SP_MW_DarokhaneVisitInvoiceDetails_Status_Up",
                DarokhaneVisitInvoiceDetailsIDParameter);
        }

        /// <summary>
        /// SP_MW_DarokhaneVisitInvoice_Del
        /// </summary>
        public int SP_MW_DarokhaneVisitInvoice_Del(int? DarokhaneVisitInvoiceID, int? UserID)
        {
            // The delete wrappers all take the record ID and the acting UserID, and each is sent
            // as a typed NULL when absent.
            ObjectParameter DarokhaneVisitInvoiceIDParameter;

            if (DarokhaneVisitInvoiceID.HasValue)
            {
                DarokhaneVisitInvoiceIDParameter =
                    new ObjectParameter("DarokhaneVisitInvoiceID", DarokhaneVisitInvoiceID);
            }
            else
            {
                DarokhaneVisitInvoiceIDParameter = new ObjectParameter("DarokhaneVisitInvoiceID", typeof(int));
            }

            ObjectParameter UserIDParameter;

            if (UserID.HasValue)
            {
                UserIDParameter = new ObjectParameter("UserID", UserID);
            }
            else
            {
                UserIDParameter = new ObjectParameter("UserID", typeof(int));
            }

            // Returns the row count reported by the procedure. If a caller tests this number for
            // success, it depends on how the procedure reports its counts.
            return base.ExecuteFunction("SP_MW_DarokhaneVisitInvoice_Del",
                DarokhaneVisitInvoiceIDParameter, UserIDParameter);
        }


        /// <summary>
        /// SP_MW_DoctorVisitInvoice_Del
        /// </summary>
        public int SP_MW_DoctorVisitInvoice_Del(int? DoctorVisitInvoiceID, int? UserID)
        {
            // Same structure as the pharmacy invoice delete, but it targets the doctor visit
            // invoice procedure and parameter names.
            ObjectParameter DoctorVisitInvoiceIDParameter;

            if (DoctorVisitInvoiceID.HasValue)
            {
                DoctorVisitInvoiceIDParameter =
                    new ObjectParameter("DoctorVisitInvoiceID", DoctorVisitInvoiceID);
            }
            else
            {
                DoctorVisitInvoiceIDParameter = new ObjectParameter("DoctorVisitInvoiceID", typeof(int));
            }

            ObjectParameter UserIDParameter;

            if (UserID.HasValue)
            {
                UserIDParameter = new ObjectParameter("UserID", UserID);
            }
            else
            {
                UserIDParameter = new ObjectParameter("UserID", typeof(int));
            }

            // Returns the reported row count, like the other delete wrappers.
            return base.ExecuteFunction("SP_MW_DoctorVisitInvoice_Del",
                DoctorVisitInvoiceIDParameter, UserIDParameter);
        }

        /// <summary>
        /// SP_MW_DarokhaneVisitInvoiceDetail_Del
        /// </summary>
        public int SP_MW_DarokhaneVisitInvoiceDetail_Del(int? DarokhaneVisitInvoiceDetailID, int? UserID)
        {
            // Deletes at detail level rather than the whole invoice, with the same ID plus UserID
            // pair.
            ObjectParameter DarokhaneVisitInvoiceDetailIDParameter;

            if (DarokhaneVisitInvoiceDetailID.HasValue)
            {
                DarokhaneVisitInvoiceDetailIDParameter =
                    new ObjectParameter("DarokhaneVisitInvoiceDetailID", DarokhaneVisitInvoiceDetailID);
            }
            else
            {
                DarokhaneVisitInvoiceDetailIDParameter =
                    new ObjectParameter("DarokhaneVisitInvoiceDetailID", typeof(int));
            }

            ObjectParameter UserIDParameter;

            if (UserID.HasValue)
            {
                UserIDParameter = new ObjectParameter("UserID", UserID);
            }
            else
            {
                UserIDParameter = new ObjectParameter("UserID", typeof(int));
            }

            // The procedure name and parameter names must match the model's function import
            // exactly.
            return base.ExecuteFunction("SP_MW_DarokhaneVisitInvoiceDetail_Del",
                DarokhaneVisitInvoiceDetailIDParameter, UserIDParameter);
        }

        /// <summary>
        /// SP_MW_DoctorVisitInvoiceDetail_Del
        /// </summary>
        public int SP_MW_DoctorVisitInvoiceDetail_Del(int? DoctorVisitInvoiceDetailID, int? UserID)
        {
            // The doctor-side counterpart of the detail delete above, with the same null handling
            // for both arguments.
            ObjectParameter DoctorVisitInvoiceDetailIDParameter;

            if (DoctorVisitInvoiceDetailID.HasValue)
            {
                DoctorVisitInvoiceDetailIDParameter =
                    new ObjectParameter("DoctorVisitInvoiceDetailID", DoctorVisitInvoiceDetailID);
            }
            else
            {
                DoctorVisitInvoiceDetailIDParameter =
                    new ObjectParameter("DoctorVisitInvoiceDetailID", typeof(int));
            }

            ObjectParameter UserIDParameter;

            if (UserID.HasValue)
            {
                UserIDParameter = new ObjectParameter("UserID", UserID);
            }
            else
            {
                UserIDParameter = new ObjectParameter("UserID", typeof(int));
            }

            // Returns the affected-row count, the same as the other non-generic calls.
            return base.ExecuteFunction("SP_MW_DoctorVisitInvoiceDetail_Del",
                DoctorVisitInvoiceDetailIDParameter, UserIDParameter);
        }

        #endregion

        #region **************************** Tour ********************        
        /// <summary>
        /// Returns TourStatus by TourVisitSubTourID
        /// </summary>
        public ObjectResult<GetTourStatusByTourVisitSubTourID> SP_MW_GetTourStatusByTourVisitSubTourID(
            int? tourVisitSubTourID)
        {
            // Looks up tour status by a sub-tour visit ID. A null ID is sent as a typed int NULL,
            // so the procedure decides what a missing ID returns.
            ObjectParameter tourVisitSubTourIDParameter;

            if (tourVisitSubTourID.HasValue)
            {
                tourVisitSubTourIDParameter = new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID);
            }
            else
            {
                tourVisitSubTourIDParameter = new ObjectParameter("TourVisitSubTourID", typeof(int));
            }

            // The rows are materialised as GetTourStatusByTourVisitSubTourID, and the result can
            // be read once.
            return base.ExecuteFunction<GetTourStatusByTourVisitSubTourID>(
                "SP_MW_GetTourStatusByTourVisitSubTourID",
                tourVisitSubTourIDParameter);
        }

        /// <summary>
        /// Returns TourStatus by TourID
        /// </summary>
        public ObjectResult<GetTourStatusByTourID> SP_MW_GetTourStatusByTourID(
            int? tourID)
        {
            // The same lookup keyed by tour ID instead of sub-tour visit ID.
            ObjectParameter tourIDParameter;

            if (tourID.HasValue)
            {
                tourIDParameter = new ObjectParameter("TourID", tourID);
            }
            else
            {
                tourIDParameter = new ObjectParameter("TourID", typeof(int));
            }

            // Returns a single-use ObjectResult of GetTourStatusByTourID, run against the store
            // when enumerated.
            return base.ExecuteFunction<GetTourStatusByTourID>(
                "SP_MW_GetTourStatusByTourID",
                tourIDParameter);
        }

        #endregion



        #region **************************** notif ********************


        /// <summary>
        /// SP_MW_InsertNotificationSchedule - wraps stored procedure call
        /// </summary>
        public int SP_MW_InsertNotificationSchedule(int? startDateID, int? endDateID, string sendTime,
            int? recurrence, string daysOfWeekDfnID, string daysOfMonthID, int? notificationSegmentDfnID,
            int? insertUserID, string targetUserIds)
        {
            // Start and end date IDs are integers, not dates, and are sent without checking that
            // start comes before end.
            ObjectParameter startDateIDParameter;
            if (startDateID.HasValue)
            {
                startDateIDParameter = new ObjectParameter("StartDateID", startDateID);
            }
            else
            {
                startDateIDParameter = new ObjectParameter("StartDateID", typeof(int));
            }

            ObjectParameter endDateIDParameter;
            if (endDateID.HasValue)
            {
                endDateIDParameter = new ObjectParameter("EndDateID", endDateID);
            }
            else
            {
                endDateIDParameter = new ObjectParameter("EndDateID", typeof(int));
            }

            ObjectParameter sendTimeParameter;
            // SendTime is a string passed without format checks. An empty string is forwarded as a
            // value, not as NULL.
            if ((object)sendTime != null)
            {
                sendTimeParameter = new ObjectParameter("SendTime", sendTime);
            }
            else
            {
                sendTimeParameter = new ObjectParameter("SendTime", typeof(string));
            }

            ObjectParameter recurrenceParameter;
            // Recurrence of zero is a value and is sent as 0. Only a missing value becomes NULL.
            if (recurrence.HasValue)
            {
                recurrenceParameter = new ObjectParameter("Recurrence", recurrence);
            }
            else
            {
                recurrenceParameter = new ObjectParameter("Recurrence", typeof(int));
            }

            ObjectParameter daysOfWeekDfnIDParameter;
            // The days-of-week and days-of-month selections are strings, so a list such as "1,3,5"
            // reaches the procedure unparsed.
            if ((object)daysOfWeekDfnID != null)
            {
                daysOfWeekDfnIDParameter = new ObjectParameter("DaysOfWeekDfnID", daysOfWeekDfnID);
            }
            else
            {
                daysOfWeekDfnIDParameter = new ObjectParameter("DaysOfWeekDfnID", typeof(string));
            }

            ObjectParameter daysOfMonthIDParameter;
            if ((object)daysOfMonthID != null)
            {
                daysOfMonthIDParameter = new ObjectParameter("DaysOfMonthID", daysOfMonthID);
            }
            else
            {
                daysOfMonthIDParameter = new ObjectParameter("DaysOfMonthID", typeof(string));
            }

            ObjectParameter notificationSegmentDfnIDParameter;
            // The segment ID is built the same way here as in the read wrapper below.
            if (notificationSegmentDfnID.HasValue)
            {
                notificationSegmentDfnIDParameter =
                    new ObjectParameter("NotificationSegmentDfnID", notificationSegmentDfnID);
            }
            else
            {
                notificationSegmentDfnIDParameter = new ObjectParameter("NotificationSegmentDfnID", typeof(int));
            }

            ObjectParameter insertUserIDParameter;
            if (insertUserID.HasValue)
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", insertUserID);
            }
            else
            {
                insertUserIDParameter = new ObjectParameter("InsertUserID", typeof(int));
            }

            ObjectParameter targetUserIdsParameter;
            // TargetUserIds carries the recipients as one string. A null string becomes NULL,
            // which is different from sending an empty list as "".
            if ((object)targetUserIds != null)
            {
                targetUserIdsParameter = new ObjectParameter("TargetUserIds", targetUserIds);
            }
            else
            {
                targetUserIdsParameter = new ObjectParameter("TargetUserIds", typeof(string));
            }

            // Returns the affected-row count reported by the insert procedure, not the ID of any
            // new schedule.
            return base.ExecuteFunction("SP_MW_InsertNotificationSchedule",
                startDateIDParameter, endDateIDParameter, sendTimeParameter, recurrenceParameter,
                daysOfWeekDfnIDParameter, daysOfMonthIDParameter, notificationSegmentDfnIDParameter,
                insertUserIDParameter, targetUserIdsParameter);
        }

        /// <summary>
        /// SP_MW_GetNotificationSchedules - wraps stored procedure call
        /// </summary>
        public ObjectResult<GetNotificationSchedulesResult> SP_MW_GetNotificationSchedules(
            int? notificationSegmentDfnID)
        {
            // Reads schedules filtered by segment. A null segment is sent as a typed NULL, and
            // what that selects is decided by the procedure.
            ObjectParameter notificationSegmentDfnIDParameter;
            if (notificationSegmentDfnID.HasValue)
            {
                notificationSegmentDfnIDParameter =
                    new ObjectParameter("NotificationSegmentDfnID", notificationSegmentDfnID);
            }
            else
            {
                notificationSegmentDfnIDParameter = new ObjectParameter("NotificationSegmentDfnID", typeof(int));
            }

            // The rows are materialised as GetNotificationSchedulesResult. Like the other
            // ObjectResults, this one is enumerated at most once.
            return base.ExecuteFunction<GetNotificationSchedulesResult>("SP_MW_GetNotificationSchedules",
                notificationSegmentDfnIDParameter);
        }


        #endregion
    }
}
