/*
 * Exposes the context's entity sets as get-only properties that build their ObjectSet on first
 * read and keep it for the life of the context. Each getter checks its backing field. If the field
 * is null, it calls the base ObjectContext.CreateObjectSet with an entity set name, stores the
 * result and returns it, so later reads hand back the same instance. Queries, AddObject, Attach
 * and DeleteObject issued through any of these sets are tracked by this one context. They reach
 * the store only when SaveChanges runs on it. The element types come from several domain
 * namespaces, but the sets share no state beyond the context that owns them.
 */
namespace Garratix.BusinessLogic.Data {
    public partial class GarratixObjectContext {
        /// <summary>
        /// Reading this property twice yields one object. The first read finds the field null,
        /// builds the set for "VDoctorProductAdoptions" and stores it; the second skips creation.
        /// So ReferenceEquals(ctx.VDoctorProductAdoptions, ctx.VDoctorProductAdoptions) is true.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.VDoctorProductAdoption> VDoctorProductAdoptions {
            get {
                if ((this._VDoctorProductAdoptions == null)) {
                    // CreateObjectSet looks the string up in the model's default entity container,
                    // not the property name. If no set of that name with this element type exists,
                    // it throws, the assignment never happens, and the next read tries again.
                    this._VDoctorProductAdoptions = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.VDoctorProductAdoption>("VDoctorProductAdoptions");
                }
                return this._VDoctorProductAdoptions;
            }
        }

        /// <summary>
        /// Building the set reads only model metadata and sends nothing to the database. The first
        /// query against NemaiandeVisitFees runs when that query is enumerated or materialised with
        /// a call such as ToList.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.NemaiandeVisitFee> NemaiandeVisitFees {
            get {
                if ((this._NemaiandeVisitFees == null)) {
                    this._NemaiandeVisitFees = base.CreateObjectSet<Garratix.BusinessLogic.Profile.NemaiandeVisitFee>("NemaiandeVisitFees");
                }
                return this._NemaiandeVisitFees;
            }
        }

        /// <summary>
        /// The cached set holds no rows. Each enumeration of Tours, or of a query built on it, runs
        /// a fresh SELECT; only the context's tracked entities survive between queries.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.Tour> Tours {
            get {
                if ((this._Tours == null)) {
                    this._Tours = base.CreateObjectSet<Garratix.BusinessLogic.Tours.Tour>("Tours");
                }
                return this._Tours;
            }
        }

        /// <summary>
        /// A LINQ query may join TourConfigs with Tours or any other property here because they all
        /// share this context. Mixing in a set taken from another context instance fails when the
        /// query executes.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.TourConfig> TourConfigs {
            get {
                if ((this._TourConfigs == null)) {
                    this._TourConfigs = base.CreateObjectSet<Garratix.BusinessLogic.Tours.TourConfig>("TourConfigs");
                }
                return this._TourConfigs;
            }
        }

        /// <summary>
        /// With no setter, callers cannot replace the cached set. It lives as long as this context,
        /// and querying it after the context is disposed throws ObjectDisposedException.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.TourPackUser> TourPackUsers {
            get {
                if ((this._TourPackUsers == null)) {
                    this._TourPackUsers = base.CreateObjectSet<Garratix.BusinessLogic.Tours.TourPackUser>("TourPackUsers");
                }
                return this._TourPackUsers;
            }
        }

        /// <summary>
        /// Under the default AppendOnly merge option, rows this set returns for entities the
        /// context already tracks keep their in-memory values. They are not overwritten by the
        /// database copy.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.TourTradeZone> TourTradeZones {
            get {
                if ((this._TourTradeZones == null)) {
                    this._TourTradeZones = base.CreateObjectSet<Garratix.BusinessLogic.Tours.TourTradeZone>("TourTradeZones");
                }
                return this._TourTradeZones;
            }
        }

        /// <summary>
        /// The literal passed to CreateObjectSet must equal the model's entity set name. Renaming
        /// the property alone keeps the lookup working, while editing the literal alone makes the
        /// first read throw.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.TourUserPubProduct> TourUserPubProducts {
            get {
                if ((this._TourUserPubProducts == null)) {
                    this._TourUserPubProducts = base.CreateObjectSet<Garratix.BusinessLogic.Tours.TourUserPubProduct>("TourUserPubProducts");
                }
                return this._TourUserPubProducts;
            }
        }

        /// <summary>
        /// Only the first read pays for CreateObjectSet. Later reads fail the null test and return
        /// the stored field, so ctx.TourVisitProducts can be read repeatedly inside loops without
        /// rebuilding anything.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.TourVisitProduct> TourVisitProducts {
            get {
                if ((this._TourVisitProducts == null)) {
                    this._TourVisitProducts = base.CreateObjectSet<Garratix.BusinessLogic.Tours.TourVisitProduct>("TourVisitProducts");
                }
                return this._TourVisitProducts;
            }
        }

        /// <summary>
        /// DeleteObject on this set marks a tracked entity Deleted in the shared context. The row
        /// is removed when SaveChanges runs, in the same call that writes pending changes made
        /// through every other set here.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.TourVisitPubProduct> TourVisitPubProducts {
            get {
                if ((this._TourVisitPubProducts == null)) {
                    this._TourVisitPubProducts = base.CreateObjectSet<Garratix.BusinessLogic.Tours.TourVisitPubProduct>("TourVisitPubProducts");
                }
                return this._TourVisitPubProducts;
            }
        }

        /// <summary>
        /// Each property fills only its own field, so reading Tours leaves TourVisitSkills
        /// uncreated until this getter itself runs. No getter here initialises another.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.TourVisitSkill> TourVisitSkills {
            get {
                if ((this._TourVisitSkills == null)) {
                    this._TourVisitSkills = base.CreateObjectSet<Garratix.BusinessLogic.Tours.TourVisitSkill>("TourVisitSkills");
                }
                return this._TourVisitSkills;
            }
        }

        /// <summary>
        /// Attach through this set adds an entity in the Unchanged state, so SaveChanges sends only
        /// changes made after attaching. Attaching a second object whose key the context already
        /// tracks throws InvalidOperationException.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.TourVisitSubTour> TourVisitSubTours {
            get {
                if ((this._TourVisitSubTours == null)) {
                    this._TourVisitSubTours = base.CreateObjectSet<Garratix.BusinessLogic.Tours.TourVisitSubTour>("TourVisitSubTours");
                }
                return this._TourVisitSubTours;
            }
        }

        /// <summary>
        /// Brands is bound to Garratix.BusinessLogic.Doctors.Brand. If the model's "Brands" set has
        /// a different element type, CreateObjectSet throws on first read rather than when the
        /// context is constructed.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.Brand> Brands {
            get {
                if ((this._Brands == null)) {
                    this._Brands = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.Brand>("Brands");
                }
                return this._Brands;
            }
        }

        /// <summary>
        /// ObjectSet implements IQueryable, so Where, Select and OrderBy on PubProducts compose an
        /// expression that is translated to SQL only at enumeration. A method the provider cannot
        /// translate throws NotSupportedException at that point, not when the query is written.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.PubProduct> PubProducts {
            get {
                if ((this._PubProducts == null)) {
                    this._PubProducts = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.PubProduct>("PubProducts");
                }
                return this._PubProducts;
            }
        }

        /// <summary>
        /// DoctorProductAdoptions and VDoctorProductAdoptions are separate sets with separate
        /// element types and fields. Creating or querying one has no effect on the other.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.DoctorProductAdoption> DoctorProductAdoptions {
            get {
                if ((this._DoctorProductAdoptions == null)) {
                    this._DoctorProductAdoptions = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.DoctorProductAdoption>("DoctorProductAdoptions");
                }
                return this._DoctorProductAdoptions;
            }
        }

        /// <summary>
        /// Because the set is cached, setting ctx.ProductAdoptions.MergeOption changes it on the
        /// one shared instance. Later enumerations of ctx.ProductAdoptions in this context then use
        /// that option until it is set again.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.ProductAdoption> ProductAdoptions {
            get {
                if ((this._ProductAdoptions == null)) {
                    this._ProductAdoptions = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.ProductAdoption>("ProductAdoptions");
                }
                return this._ProductAdoptions;
            }
        }

        /// <summary>
        /// The set name is given verbatim as "Pakhshes". The getter does not derive it from the
        /// type name Pakhsh, so the plural spelling in the literal has to match the model exactly.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.Pakhsh> Pakhshes {
            get {
                if ((this._Pakhshes == null)) {
                    this._Pakhshes = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.Pakhsh>("Pakhshes");
                }
                return this._Pakhshes;
            }
        }

        /// <summary>
        /// Include on this set, given a navigation path string, asks the same query to load related
        /// entities. An unknown path throws when the query executes, not when Include is called.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.PakhshMarkaz> PakhshMarkazs {
            get {
                if ((this._PakhshMarkazs == null)) {
                    this._PakhshMarkazs = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.PakhshMarkaz>("PakhshMarkazs");
                }
                return this._PakhshMarkazs;
            }
        }

        /// <summary>
        /// Count() on this set sends a COUNT query to the store instead of loading rows. The cached
        /// set object itself is never materialised by such calls.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.VDoctorVisitProduct> VDoctorVisitProducts {
            get {
                if ((this._VDoctorVisitProducts == null)) {
                    this._VDoctorVisitProducts = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.VDoctorVisitProduct>("VDoctorVisitProducts");
                }
                return this._VDoctorVisitProducts;
            }
        }

        /// <summary>
        /// First() on an empty query from this set throws InvalidOperationException, while
        /// FirstOrDefault() returns null. Where on an empty set yields an empty sequence, never
        /// null.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.VDoctorVisitSample> VDoctorVisitSamples {
            get {
                if ((this._VDoctorVisitSamples == null)) {
                    this._VDoctorVisitSamples = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.VDoctorVisitSample>("VDoctorVisitSamples");
                }
                return this._VDoctorVisitSamples;
            }
        }

        /// <summary>
        /// Detach through this set stops the context from tracking an entity. SaveChanges then
        /// ignores later edits to that object until it is attached again.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.ProductGroup> ProductGroups {
            get {
                if ((this._ProductGroups == null)) {
                    this._ProductGroups = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.ProductGroup>("ProductGroups");
                }
                return this._ProductGroups;
            }
        }

        /// <summary>
        /// ApplyCurrentValues on this set copies scalar values from a detached object onto the
        /// tracked entity with the same key, which then counts as modified. With no such tracked
        /// entity, it throws.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.PubProductType> PubProductTypes {
            get {
                if ((this._PubProductTypes == null)) {
                    this._PubProductTypes = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.PubProductType>("PubProductTypes");
                }
                return this._PubProductTypes;
            }
        }

        /// <summary>
        /// Both the property and the literal end in "Infoes", so code reading
        /// ctx.DarokhaneContactInfoes reaches the model set of exactly that name.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneContactInfo> DarokhaneContactInfoes {
            get {
                if ((this._DarokhaneContactInfoes == null)) {
                    this._DarokhaneContactInfoes = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneContactInfo>("DarokhaneContactInfoes");
                }
                return this._DarokhaneContactInfoes;
            }
        }

        /// <summary>
        /// The set's EntitySet property exposes its metadata, including the name
        /// "DarokhaneHamayeshes" and its element type. This lets callers check the mapping at run
        /// time without issuing a query.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneHamayesh> DarokhaneHamayeshes {
            get {
                if ((this._DarokhaneHamayeshes == null)) {
                    this._DarokhaneHamayeshes = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneHamayesh>("DarokhaneHamayeshes");
                }
                return this._DarokhaneHamayeshes;
            }
        }

        /// <summary>
        /// An entity passed to AddObject here enters the Added state. If SaveChanges then fails,
        /// its transaction rolls back and the entity stays Added, so a retry sends it again.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneHospital> DarokhaneHospitals {
            get {
                if ((this._DarokhaneHospitals == null)) {
                    this._DarokhaneHospitals = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneHospital>("DarokhaneHospitals");
                }
                return this._DarokhaneHospitals;
            }
        }

        /// <summary>
        /// DarokhanePakhshCodes and VDarokhanePakhshCodes, further down, name different entity
        /// sets. The V-prefixed one has its own element type and field and is created by its own
        /// getter.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhanePakhshCode> DarokhanePakhshCodes {
            get {
                if ((this._DarokhanePakhshCodes == null)) {
                    this._DarokhanePakhshCodes = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhanePakhshCode>("DarokhanePakhshCodes");
                }
                return this._DarokhanePakhshCodes;
            }
        }

        /// <summary>
        /// DoctorProductAdoptions, ProductAdoptions and this set each bind their own element type.
        /// Because AddObject on an ObjectSet takes only that set's type, an entity of one type
        /// cannot be added through another's set.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneProductAdoption> DarokhaneProductAdoptions {
            get {
                if ((this._DarokhaneProductAdoptions == null)) {
                    this._DarokhaneProductAdoptions = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneProductAdoption>("DarokhaneProductAdoptions");
                }
                return this._DarokhaneProductAdoptions;
            }
        }

        /// <summary>
        /// CreateObject on this set returns a new DarokhaneTime instance, which may be a proxy type
        /// if the model enables proxy creation. It is not tracked until passed to AddObject or
        /// Attach.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneTime> DarokhaneTimes {
            get {
                if ((this._DarokhaneTimes == null)) {
                    this._DarokhaneTimes = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneTime>("DarokhaneTimes");
                }
                return this._DarokhaneTimes;
            }
        }

        /// <summary>
        /// Execute(MergeOption.NoTracking) on this set returns rows the context does not track, so
        /// changes to them are not saved. The set's own MergeOption is left unchanged by that call.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneTradeZone> DarokhaneTradeZones {
            get {
                if ((this._DarokhaneTradeZones == null)) {
                    this._DarokhaneTradeZones = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneTradeZone>("DarokhaneTradeZones");
                }
                return this._DarokhaneTradeZones;
            }
        }

        /// <summary>
        /// A query on DarokhaneVisits that returns a row whose key the context already tracks
        /// yields that same tracked object. Two overlapping queries therefore give back
        /// reference-equal instances for the shared rows.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisit> DarokhaneVisits {
            get {
                if ((this._DarokhaneVisits == null)) {
                    this._DarokhaneVisits = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisit>("DarokhaneVisits");
                }
                return this._DarokhaneVisits;
            }
        }

        /// <summary>
        /// The getter never returns null: the field is either already set or is filled by
        /// CreateObjectSet, which yields a set or throws.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitClient> DarokhaneVisitClients {
            get {
                if ((this._DarokhaneVisitClients == null)) {
                    this._DarokhaneVisitClients = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitClient>("DarokhaneVisitClients");
                }
                return this._DarokhaneVisitClients;
            }
        }

        /// <summary>
        /// DarokhaneVisitSamples and VDarokhaneVisitSamples are separate sets with separate fields.
        /// Code switching between them must change both the property and the element type it
        /// expects.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitSample> DarokhaneVisitSamples {
            get {
                if ((this._DarokhaneVisitSamples == null)) {
                    this._DarokhaneVisitSamples = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitSample>("DarokhaneVisitSamples");
                }
                return this._DarokhaneVisitSamples;
            }
        }

        /// <summary>
        /// This set and FavoriteHospitals are independent. One is bound to the Darokhanes namespace
        /// type and the other to the Hospitals one, and each caches in its own field.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.FavoriteDarokhane> FavoriteDarokhanes {
            get {
                if ((this._FavoriteDarokhanes == null)) {
                    this._FavoriteDarokhanes = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.FavoriteDarokhane>("FavoriteDarokhanes");
                }
                return this._FavoriteDarokhanes;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.VDarokhaneVisitProduct> VDarokhaneVisitProducts {
            get {
                if ((this._VDarokhaneVisitProducts == null)) {
                    this._VDarokhaneVisitProducts = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.VDarokhaneVisitProduct>("VDarokhaneVisitProducts");
                }
                return this._VDarokhaneVisitProducts;
            }
        }

        /// <summary>
        /// The set returns instances of Garratix.BusinessLogic.Darokhanes.VDarokhaneVisitSample.
        /// Queries on it that project with Select into anonymous types produce results the context
        /// does not track.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.VDarokhaneVisitSample> VDarokhaneVisitSamples {
            get {
                if ((this._VDarokhaneVisitSamples == null)) {
                    this._VDarokhaneVisitSamples = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.VDarokhaneVisitSample>("VDarokhaneVisitSamples");
                }
                return this._VDarokhaneVisitSamples;
            }
        }

        /// <summary>
        /// A query built from Reports keeps a reference to this context and can be enumerated more
        /// than once. It works only while the context is alive and reruns against the store each
        /// time.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Reports.Report> Reports {
            get {
                if ((this._Reports == null)) {
                    this._Reports = base.CreateObjectSet<Garratix.BusinessLogic.Reports.Report>("Reports");
                }
                return this._Reports;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Reports.ReportParam> ReportParams {
            get {
                if ((this._ReportParams == null)) {
                    this._ReportParams = base.CreateObjectSet<Garratix.BusinessLogic.Reports.ReportParam>("ReportParams");
                }
                return this._ReportParams;
            }
        }

        /// <summary>
        /// Property, element type and entity set all carry the name UserRes. The UserRes-prefixed
        /// sets such as UserResAnbars are separate sets that this getter never creates.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserRes> UserRes {
            get {
                if ((this._UserRes == null)) {
                    this._UserRes = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserRes>("UserRes");
                }
                return this._UserRes;
            }
        }

        /// <summary>
        /// The literal "Companies" and the property agree. The element type is
        /// Garratix.BusinessLogic.Doctors.Company, so a Company type from any other namespace
        /// cannot be queried through this set.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.Company> Companies {
            get {
                if ((this._Companies == null)) {
                    this._Companies = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.Company>("Companies");
                }
                return this._Companies;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Hospitals.FavoriteHospital> FavoriteHospitals {
            get {
                if ((this._FavoriteHospitals == null)) {
                    this._FavoriteHospitals = base.CreateObjectSet<Garratix.BusinessLogic.Hospitals.FavoriteHospital>("FavoriteHospitals");
                }
                return this._FavoriteHospitals;
            }
        }

        /// <summary>
        /// HospitalContactInfoes follows the same "Infoes" spelling as DarokhaneContactInfoes but
        /// binds Garratix.BusinessLogic.Hospitals.HospitalContactInfo. Each keeps its own field and
        /// set.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Hospitals.HospitalContactInfo> HospitalContactInfoes {
            get {
                if ((this._HospitalContactInfoes == null)) {
                    this._HospitalContactInfoes = base.CreateObjectSet<Garratix.BusinessLogic.Hospitals.HospitalContactInfo>("HospitalContactInfoes");
                }
                return this._HospitalContactInfoes;
            }
        }

        /// <summary>
        /// A query from HospitalSections that sorts with OrderBy and pages with Skip and Take is
        /// translated into one SQL statement. Skip without a prior OrderBy throws
        /// NotSupportedException in LINQ to Entities.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Hospitals.HospitalSection> HospitalSections {
            get {
                if ((this._HospitalSections == null)) {
                    this._HospitalSections = base.CreateObjectSet<Garratix.BusinessLogic.Hospitals.HospitalSection>("HospitalSections");
                }
                return this._HospitalSections;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Hospitals.HospitalSectionDetailInfo> HospitalSectionDetailInfoes {
            get {
                if ((this._HospitalSectionDetailInfoes == null)) {
                    this._HospitalSectionDetailInfoes = base.CreateObjectSet<Garratix.BusinessLogic.Hospitals.HospitalSectionDetailInfo>("HospitalSectionDetailInfoes");
                }
                return this._HospitalSectionDetailInfoes;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Hospitals.HospitalTradeZone> HospitalTradeZones {
            get {
                if ((this._HospitalTradeZones == null)) {
                    this._HospitalTradeZones = base.CreateObjectSet<Garratix.BusinessLogic.Hospitals.HospitalTradeZone>("HospitalTradeZones");
                }
                return this._HospitalTradeZones;
            }
        }

        /// <summary>
        /// Enumerating ctx.Anbars directly loads every row of the set into the context. Filtering
        /// first with Where limits both the SQL and the tracked entities to the matching rows.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.Anbar> Anbars {
            get {
                if ((this._Anbars == null)) {
                    this._Anbars = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.Anbar>("Anbars");
                }
                return this._Anbars;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.AnbarType> AnbarTypes {
            get {
                if ((this._AnbarTypes == null)) {
                    this._AnbarTypes = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.AnbarType>("AnbarTypes");
                }
                return this._AnbarTypes;
            }
        }

        /// <summary>
        /// String comparisons in a Where on this set are translated to SQL. Their case sensitivity
        /// therefore follows the database collation rather than .NET string rules.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserReportTrustee> UserReportTrustees {
            get {
                if ((this._UserReportTrustees == null)) {
                    this._UserReportTrustees = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserReportTrustee>("UserReportTrustees");
                }
                return this._UserReportTrustees;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Reports.SaleTarget> SaleTargets {
            get {
                if ((this._SaleTargets == null)) {
                    this._SaleTargets = base.CreateObjectSet<Garratix.BusinessLogic.Reports.SaleTarget>("SaleTargets");
                }
                return this._SaleTargets;
            }
        }

        /// <summary>
        /// Any() on this set becomes an EXISTS query, so checking whether rows exist does not load
        /// them into the context.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.ObjectWebMapper> ObjectWebMappers {
            get {
                if ((this._ObjectWebMappers == null)) {
                    this._ObjectWebMappers = base.CreateObjectSet<Garratix.BusinessLogic.Profile.ObjectWebMapper>("ObjectWebMappers");
                }
                return this._ObjectWebMappers;
            }
        }

        /// <summary>
        /// The element type is written as Garratix.BusinessLogic.Doctors.DayOfWeek with its full
        /// namespace, so it cannot resolve to System.DayOfWeek. The property and the literal are
        /// both spelled DayOfWeeks and must keep matching the model as spelled.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.DayOfWeeek> DayOfWeeeks {
            get {
                if ((this._DayOfWeeeks == null)) {
                    this._DayOfWeeeks = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.DayOfWeeek>("DayOfWeeeks");
                }
                return this._DayOfWeeeks;
            }
        }

        /// <summary>
        /// Devices, DeviceTockens and DeviceUsers each cache on first read separately. The literal
        /// for each matches its property spelling, so "DeviceTockens" is the exact name the model
        /// lookup uses.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.Device> Devices {
            get {
                if ((this._Devices == null)) {
                    this._Devices = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.Device>("Devices");
                }
                return this._Devices;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.DeviceTocken> DeviceTockens {
            get {
                if ((this._DeviceTockens == null)) {
                    this._DeviceTockens = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.DeviceTocken>("DeviceTockens");
                }
                return this._DeviceTockens;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.DeviceUser> DeviceUsers {
            get {
                if ((this._DeviceUsers == null)) {
                    this._DeviceUsers = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.DeviceUser>("DeviceUsers");
                }
                return this._DeviceUsers;
            }
        }

        /// <summary>
        /// The fully qualified Garratix.BusinessLogic.Doctors.Entity fixes which Entity type
        /// CreateObjectSet binds to, whatever using directives surround the code that reads this
        /// property.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.Entity> Entities {
            get {
                if ((this._Entities == null)) {
                    this._Entities = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.Entity>("Entities");
                }
                return this._Entities;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.VDarokhanePakhshCode> VDarokhanePakhshCodes {
            get {
                if ((this._VDarokhanePakhshCodes == null)) {
                    this._VDarokhanePakhshCodes = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.VDarokhanePakhshCode>("VDarokhanePakhshCodes");
                }
                return this._VDarokhanePakhshCodes;
            }
        }

        /// <summary>
        /// Each read returns the whole set as a query root. A filter a caller applies yields a new
        /// query object and leaves the cached SubTourTypes set unfiltered for the next caller.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Tours.SubTourType> SubTourTypes {
            get {
                if ((this._SubTourTypes == null)) {
                    this._SubTourTypes = base.CreateObjectSet<Garratix.BusinessLogic.Tours.SubTourType>("SubTourTypes");
                }
                return this._SubTourTypes;
            }
        }

        /// <summary>
        /// Forms, FormTypes and the other QGs-namespace sets below each have their own literal. All
        /// of them share this context's change tracking and its single SaveChanges call.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.Form> Forms {
            get {
                if ((this._Forms == null)) {
                    this._Forms = base.CreateObjectSet<Garratix.BusinessLogic.QGs.Form>("Forms");
                }
                return this._Forms;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.FormType> FormTypes {
            get {
                if ((this._FormTypes == null)) {
                    this._FormTypes = base.CreateObjectSet<Garratix.BusinessLogic.QGs.FormType>("FormTypes");
                }
                return this._FormTypes;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Cmn.Definition> Definitions {
            get {
                if ((this._Definitions == null)) {
                    this._Definitions = base.CreateObjectSet<Garratix.BusinessLogic.Cmn.Definition>("Definitions");
                }
                return this._Definitions;
            }
        }

        /// <summary>
        /// The order of the properties here has no effect: each getter runs only when its own
        /// property is read. So Feedbacks and Messages, though far apart, behave the same way.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Messages.Feedback> Feedbacks {
            get {
                if ((this._Feedbacks == null)) {
                    this._Feedbacks = base.CreateObjectSet<Garratix.BusinessLogic.Messages.Feedback>("Feedbacks");
                }
                return this._Feedbacks;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.EntitySepDimensionType> EntitySepDimensionTypes {
            get {
                if ((this._EntitySepDimensionTypes == null)) {
                    this._EntitySepDimensionTypes = base.CreateObjectSet<Garratix.BusinessLogic.QGs.EntitySepDimensionType>("EntitySepDimensionTypes");
                }
                return this._EntitySepDimensionTypes;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.FormEntity> FormEntities {
            get {
                if ((this._FormEntities == null)) {
                    this._FormEntities = base.CreateObjectSet<Garratix.BusinessLogic.QGs.FormEntity>("FormEntities");
                }
                return this._FormEntities;
            }
        }

        /// <summary>
        /// ToList on a query from AnswerTypes materialises all matching rows at once and closes the
        /// reader. Iterating the query twice instead runs it twice against the store.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.AnswerType> AnswerTypes {
            get {
                if ((this._AnswerTypes == null)) {
                    this._AnswerTypes = base.CreateObjectSet<Garratix.BusinessLogic.QGs.AnswerType>("AnswerTypes");
                }
                return this._AnswerTypes;
            }
        }

        /// <summary>
        /// FormAnswers, FormQuestionAnswers and FormQuestionAnswerDetails are distinct sets with
        /// distinct element types. Entities added to all three are saved in one SaveChanges call,
        /// which orders the inserts from the model's relationships.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.FormAnswer> FormAnswers {
            get {
                if ((this._FormAnswers == null)) {
                    this._FormAnswers = base.CreateObjectSet<Garratix.BusinessLogic.QGs.FormAnswer>("FormAnswers");
                }
                return this._FormAnswers;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.FormQuestion> FormQuestions {
            get {
                if ((this._FormQuestions == null)) {
                    this._FormQuestions = base.CreateObjectSet<Garratix.BusinessLogic.QGs.FormQuestion>("FormQuestions");
                }
                return this._FormQuestions;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.FormQuestionAnswer> FormQuestionAnswers {
            get {
                if ((this._FormQuestionAnswers == null)) {
                    this._FormQuestionAnswers = base.CreateObjectSet<Garratix.BusinessLogic.QGs.FormQuestionAnswer>("FormQuestionAnswers");
                }
                return this._FormQuestionAnswers;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.FormQuestionAnswerDetail> FormQuestionAnswerDetails {
            get {
                if ((this._FormQuestionAnswerDetails == null)) {
                    this._FormQuestionAnswerDetails = base.CreateObjectSet<Garratix.BusinessLogic.QGs.FormQuestionAnswerDetail>("FormQuestionAnswerDetails");
                }
                return this._FormQuestionAnswerDetails;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.QGs.LookUp> LookUps {
            get {
                if ((this._LookUps == null)) {
                    this._LookUps = base.CreateObjectSet<Garratix.BusinessLogic.QGs.LookUp>("LookUps");
                }
                return this._LookUps;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Messages.Message> Messages {
            get {
                if ((this._Messages == null)) {
                    this._Messages = base.CreateObjectSet<Garratix.BusinessLogic.Messages.Message>("Messages");
                }
                return this._Messages;
            }
        }

        /// <summary>
        /// Setting MergeOption.OverwriteChanges on this cached set makes its later enumerations
        /// replace in-memory values of already tracked entities with the database copy. This is the
        /// opposite of the default AppendOnly behaviour.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Cmn.ScriptAction> ScriptActions {
            get {
                if ((this._ScriptActions == null)) {
                    this._ScriptActions = base.CreateObjectSet<Garratix.BusinessLogic.Cmn.ScriptAction>("ScriptActions");
                }
                return this._ScriptActions;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Cmn.PMonth> PMonths {
            get {
                if ((this._PMonths == null)) {
                    this._PMonths = base.CreateObjectSet<Garratix.BusinessLogic.Cmn.PMonth>("PMonths");
                }
                return this._PMonths;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Cmn.Quarter> Quarters {
            get {
                if ((this._Quarters == null)) {
                    this._Quarters = base.CreateObjectSet<Garratix.BusinessLogic.Cmn.Quarter>("Quarters");
                }
                return this._Quarters;
            }
        }

        /// <summary>
        /// Sum or Max over an empty query from this set returns null when the result type is
        /// nullable and throws when it is not, because SQL yields NULL for no rows.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserWorkDay> UserWorkDays {
            get {
                if ((this._UserWorkDays == null)) {
                    this._UserWorkDays = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserWorkDay>("UserWorkDays");
                }
                return this._UserWorkDays;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserType> UserTypes {
            get {
                if ((this._UserTypes == null)) {
                    this._UserTypes = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserType>("UserTypes");
                }
                return this._UserTypes;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserResAnbar> UserResAnbars {
            get {
                if ((this._UserResAnbars == null)) {
                    this._UserResAnbars = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserResAnbar>("UserResAnbars");
                }
                return this._UserResAnbars;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserResLocation> UserResLocations {
            get {
                if ((this._UserResLocations == null)) {
                    this._UserResLocations = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserResLocation>("UserResLocations");
                }
                return this._UserResLocations;
            }
        }

        /// <summary>
        /// The literal is spelled "UserResPakhshes" exactly as the property is. The lookup is by
        /// exact name, so any other spelling would resolve to a different set or throw.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserResPakhsh> UserResPakhshes {
            get {
                if ((this._UserResPakhshes == null)) {
                    this._UserResPakhshes = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserResPakhsh>("UserResPakhshes");
                }
                return this._UserResPakhshes;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserResProductGroup> UserResProductGroups {
            get {
                if ((this._UserResProductGroups == null)) {
                    this._UserResProductGroups = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserResProductGroup>("UserResProductGroups");
                }
                return this._UserResProductGroups;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserResPubProduct> UserResPubProducts {
            get {
                if ((this._UserResPubProducts == null)) {
                    this._UserResPubProducts = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserResPubProduct>("UserResPubProducts");
                }
                return this._UserResPubProducts;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserResSkill> UserResSkills {
            get {
                if ((this._UserResSkills == null)) {
                    this._UserResSkills = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserResSkill>("UserResSkills");
                }
                return this._UserResSkills;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Profile.UserResUser> UserResUsers {
            get {
                if ((this._UserResUsers == null)) {
                    this._UserResUsers = base.CreateObjectSet<Garratix.BusinessLogic.Profile.UserResUser>("UserResUsers");
                }
                return this._UserResUsers;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Cmn.FilePath> FilePaths {
            get {
                if ((this._FilePaths == null)) {
                    this._FilePaths = base.CreateObjectSet<Garratix.BusinessLogic.Cmn.FilePath>("FilePaths");
                }
                return this._FilePaths;
            }
        }

        /// <summary>
        /// DoctorVisitFrequencyCalcs and DarokhaneVisitFrequencyCalcs have parallel names but
        /// separate element types, fields and sets. Querying one never creates the other.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Doctors.DoctorVisitFrequencyCalc> DoctorVisitFrequencyCalcs {
            get {
                if ((this._DoctorVisitFrequencyCalcs == null)) {
                    this._DoctorVisitFrequencyCalcs = base.CreateObjectSet<Garratix.BusinessLogic.Doctors.DoctorVisitFrequencyCalc>("DoctorVisitFrequencyCalcs");
                }
                return this._DoctorVisitFrequencyCalcs;
            }
        }

        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitFrequencyCalc> DarokhaneVisitFrequencyCalcs {
            get {
                if ((this._DarokhaneVisitFrequencyCalcs == null)) {
                    this._DarokhaneVisitFrequencyCalcs = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitFrequencyCalc>("DarokhaneVisitFrequencyCalcs");
                }
                return this._DarokhaneVisitFrequencyCalcs;
            }
        }

        /// <summary>
        /// The property name is singular, while the string handed to CreateObjectSet is
        /// "DarokhaneVisitFrequencyDetails". The model lookup uses only the string, so code reads
        /// ctx.DarokhaneVisitFrequencyDetail to reach the set named DarokhaneVisitFrequencyDetails.
        /// </summary>
        public System.Data.Objects.ObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitFrequencyDetail> DarokhaneVisitFrequencyDetail {
            get {
                if ((this._DarokhaneVisitFrequencyDetail == null)) {
                    // The backing field also uses the singular name. Only the literal carries the
                    // plural, and only the literal must match the model.
                    this._DarokhaneVisitFrequencyDetail = base.CreateObjectSet<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitFrequencyDetail>("DarokhaneVisitFrequencyDetails");
                }
                return this._DarokhaneVisitFrequencyDetail;
            }
        }
    }
}
