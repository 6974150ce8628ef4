/*
 * Tour data operations run over an Entity Framework object context. Nearly every instance method
 * opens a fresh context from the entity connection string built in the constructor, calls one
 * stored procedure, scalar function or LINQ query, materializes the result and disposes the
 * context before returning. Most writes go through stored procedures that receive the current
 * user's ID as the acting user; UpdatePackageChanges instead edits tracked entities and saves them
 * with a single SaveChanges. CreateTourPackUser and HasTourPackUserManuallyChanged parse a
 * pipe-separated record string and compare its per-user percentages with each pack's stored
 * default. Calls share no state beyond the instance's connection string, so the methods can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Rs;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Doctors;
using System.Xml.Serialization;
using System.Data.Objects;
using Garratix.BusinessLogic.Configuration;
using System.Data.Objects.SqlClient;
using Garratix.Common;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Infrastructure;
using System.Dynamic;

namespace Garratix.BusinessLogic.Tours
{
    public partial class TourService : ITourService
    {
        #region Fields

        private readonly ICacheManager _cacheManager;
        private readonly ResourceManager _resourceManager;

        private readonly bool CacheEnabled = true;
        /// <summary>
        /// Entity connection string built once in the constructor. Every instance method opens and
        /// disposes its own context with it, so no context or tracked entity outlives a single
        /// call.
        /// </summary>
        private string ConnectionString = "";

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context">Context</param>
        public TourService(GarratixObjectContext context)
        {
            // Wraps the configured SQL Server connection string in an Entity Framework connection
            // string. The metadata part points at the model's csdl, ssdl and msl resources
            // embedded in the assembly; without them the entity connection could not map the model
            // to the database.
            var conString = new System.Data.EntityClient.EntityConnectionStringBuilder();
            conString.Provider = "System.Data.SqlClient";
            conString.ProviderConnectionString = GarratixConfig.ConnectionString;
            conString.Metadata = @"res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            this.ConnectionString = conString.ToString();
            _cacheManager = new AppStaticCache();
            _resourceManager = new ResourceManager();
        }

        #endregion


        #region Methods

        /// <summary>
        /// جستجوی تور
        /// </summary>
        public PagedList<TourSearch> TourSearch(String Str_UserID, String Str_PubProductID, String Str_ProductID, String Str_SkillID, String Str_SubTourTypeID, String Str_InsertUserID, String Tour_Name, byte IsActive, int StartDateID, int EndDateID, int StartIndex, int RecordNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // TotalCount is an output parameter that the stored procedure fills in.
                var TotalCount = new ObjectParameter("TotalCount", typeof(int));
                var qery = context.SP_MW_TourSearch(Str_UserID, Str_PubProductID, Str_ProductID, Str_SkillID, Str_SubTourTypeID, Str_InsertUserID, Tour_Name, IsActive, StartDateID, EndDateID, GarratixContext.Current.User.UserID, StartIndex, RecordNum, TotalCount).ToList();
                // TotalCount.Value is read only after ToList has consumed the result set, because
                // Entity Framework fills output parameters only once the results have been read.
                // The paged list gets the current page's rows plus the overall row count.
                var res = new PagedList<TourSearch>(qery, StartIndex, RecordNum, (int)TotalCount.Value);
                return res;
            }
        }

        /// <summary>
        /// Inserts a tour through a stored procedure and returns the new TourID from its output
        /// parameter. The date IDs arrive as strings and are converted to integers first.
        /// </summary>
        public int CreateTour(string Name, string StartDateID, string EndDateID, string WorkDayNum, bool IsActive, bool IsOverDraftEnabled, string TourDesc)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var TourID = new ObjectParameter("TourID", typeof(int));
                // Convert.ToInt32 turns a null date string into 0 and throws FormatException for
                // non-numeric text, so the date IDs must be numeric strings before this call.
                context.SP_MW_Tour_Ins(Name, Convert.ToInt32(StartDateID), Convert.ToInt32(EndDateID), WorkDayNum, IsActive, IsOverDraftEnabled, TourDesc, GarratixContext.Current.User.UserID, TourID);
                return (int)TourID.Value;
            }
        }

        public void UpdateTourVisitProduct(int TourVisitProductID, bool IsForced, bool IsActive, string TourVisitPackName, int TourVisitPackNum, int VisitLevel, int? VisitPackDarsad, bool IsPackActive)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure's parameter order differs from this method's. The pack number and
                // name come before the level and percentage, and the forced and active flags come
                // last, ahead of the acting user.
                context.SP_MW_TourVisitProduct_SubTour_Up(TourVisitProductID, TourVisitPackNum, TourVisitPackName, VisitLevel, VisitPackDarsad, IsPackActive, IsForced, IsActive, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteTourVisitProduct(int TourVisitProductID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The current user's ID is passed as the acting user, as in every write procedure
                // in this class.
                context.SP_MW_TourVisitProduct_Del(TourVisitProductID, GarratixContext.Current.User.UserID);
            }
        }

        public List<SubTour_TourPackInfo> GetTourPackInfo(int TourVisitSubTourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // ToList runs the procedure while the context is still open. Returning the lazy
                // result would fail once the using block has disposed the context.
                var tour = context.SP_MW_GetSubTour_TourPackInfo(TourVisitSubTourID);
                return tour.ToList();
            }
        }

        public string GetTourPackNumberByTourVisitSubTourID(int TourVisitSubTourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // ExecuteStoreQuery turns {0} into a SQL parameter, so the ID is not spliced into
                // the SQL text. Single throws unless the scalar function yields exactly one row,
                // and the count comes back as a string.
                var packTour = context.ExecuteStoreQuery<int>("select dbo.ufn_GetCount_PackTourVisitSubTour({0})", TourVisitSubTourID).Single().ToString();
                return packTour;
            }
        }

        public int GetTourMojodiNum(int TourID, int? SubTourTypeID, int UserID, int PubProductID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // SingleOrDefault returns 0 when the function yields no row, so callers cannot
                // tell "no row" apart from a zero stock value.
                var mojodi = context.ExecuteStoreQuery<int>("select dbo.ufn_GetPubTourMojodiNum({0},{1},{2},{3})", TourID, SubTourTypeID, UserID, PubProductID).SingleOrDefault();
                return mojodi;
            }
        }

        public int GetAnbarMojodiNum(int AnbarGhesmatID, int PubProductID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var _Mojodi = new ObjectParameter("Mojodi", typeof(int));
                // The procedure takes the product ID before the storage section ID, the reverse of
                // this method's parameters. GetMojodiForHavaleh calls the same procedure with its
                // parameters already in that order.
                context.SP_MW_GetMojodiForHavaleh(PubProductID, AnbarGhesmatID, _Mojodi);
                int Mojodi = Convert.ToInt32(_Mojodi.Value);
                return Mojodi;
            }
        }

        public List<Tour_PackUserTreeNode> GetTourDepartmentUserTree(int TourID, int? SubTourTypeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var Tour = context.SP_MW_Get_Tour_PackUser_ByTourID(TourID, SubTourTypeID);
                return Tour.ToList();
            }
        }

        public int? GetTourVisitmojodiNum(int? TourID, int? SubTourTypeID, int UserID, int PubProductID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Because the query is typed int?, FirstOrDefault yields null when there is no
                // row, not 0 as in GetTourMojodiNum.
                var Mojodi = context.ExecuteStoreQuery<int?>("select dbo.ufn_GetPubVisitMojodiNum({0},{1},{2},{3})", TourID, SubTourTypeID, UserID, PubProductID).FirstOrDefault();
                return Mojodi;
            }
        }

        public List<TourSearch> SearchTour(string UserIDs, string PubProductIDs, string ProductIDs, string SkillIDs, string subTourTypeID, 
            string insertUserID, string tourName, byte IsActive, int startDateID, int endDateID, int startIndex, int recordNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Runs the same search procedure as TourSearch but drops the total-count output
                // and returns only the rows of the requested page.
                var totalCount = new ObjectParameter("totalCount", typeof(int));
                var res = context.SP_MW_TourSearch(UserIDs, PubProductIDs, ProductIDs, SkillIDs, subTourTypeID, insertUserID, tourName, IsActive, startDateID, endDateID, GarratixContext.Current.User.UserID, startIndex, recordNum, totalCount).ToList();
                return res;
            }
        }

        public List<AllTourPackInfo> GetAllTourPackInfoByTourVisitSubTourID(int subTourTypeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The argument, named subTourTypeID here, is passed unchanged as the procedure's
                // single key.
                var tour = context.SP_MW_GetAllTourPackInfo(subTourTypeID);
                return tour.ToList();
            }
        }

        public List<TourPack_Detail> GetTourPackDetail_Doctor(int TourVisitSubTourID, int TourVisitPackNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var _TourPack = context.SP_MW_Get_TourPack_Detail_Doctor(TourVisitSubTourID, TourVisitPackNum);
                return _TourPack.ToList();
            }
        }

        public List<TourPack_Detail> GetTourPackDetail_Darokhane(int TourVisitSubTourID, int TourVisitPackNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var _TourPack = context.SP_MW_Get_TourPack_Detail_Darokhane(TourVisitSubTourID, TourVisitPackNum);
                return _TourPack.ToList();
            }
        }

        public void UpdateTourStatus(int TourVisitSubTourID, byte StatusValue)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var _res = context.SP_MW_UpdateTourStatus(TourVisitSubTourID, StatusValue);
            }
        }

        public GetTourStatusByTourVisitSubTourID GetTourStatus(int TourVisitSubTourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = context.SP_MW_GetTourStatusByTourVisitSubTourID(TourVisitSubTourID);
                // SingleOrDefault gives null when the sub-tour has no status row and throws if the
                // procedure returns more than one.
                return result.SingleOrDefault();
            }
        }

        public List<GetTourStatusByTourID> GetTourStatusByTourID(int TourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = context.SP_MW_GetTourStatusByTourID(TourID);
                return result.ToList();
            }
        }

        /// <summary>
        /// اسم پکیج ها در پروردست پلنینگ
        /// </summary>
        /// <param name="TourVisitSubTourID"></param>
        /// <param name="TourVisitPackNum"></param>
        /// <returns></returns>
        public List<TourVisitPubProduct> GetTourVisitPubProduct(int TourVisitSubTourID, int TourVisitPackNum, int GradeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The LINQ query is cast to ObjectQuery so Include can eager-load each row's
                // NpPubProduct and its NpPubProductType. The context is disposed on return, so
                // those navigations must already be loaded. The as-cast depends on LINQ to
                // Entities queries over the context's sets being ObjectQuery instances.
                var result = ((from t in context.TourVisitPubProducts
                              where t.GradeID == GradeID
                                  && t.TourVisitPackNum == TourVisitPackNum
                                  && t.TourVisitSubTourID == TourVisitSubTourID
                              select t) as ObjectQuery<TourVisitPubProduct>).Include("NpPubProduct.NpPubProductType");
                return result.ToList();
            }
        }

        public void UpdateTour(int TourID, string Name, string StartDateID, string EndDateID, string WorkDayNum,
              bool IsActive, bool IsOverDraftEnabled, string TourDesc)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The stored procedure takes nullable date IDs, hence the casts. As in CreateTour,
                // a null string becomes 0 and non-numeric text throws.
                context.SP_MW_Tour_Up(TourID, Name, (int?)Convert.ToInt32(StartDateID), (int?)Convert.ToInt32(EndDateID), WorkDayNum, IsActive, IsOverDraftEnabled, TourDesc, GarratixContext.Current.User.UserID);
            }
        }

        public Tour GetTourByID(int TourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = from Tour in context.Tours
                             where (Tour.TourID == TourID)
                             select Tour;
                // Single throws InvalidOperationException when no tour has this ID, so callers
                // must pass an existing ID.
                return result.Single();
            }
        }

        public List<Tour_Detail> GetTourDetail(int TourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Any failure in the procedure call or in reading its rows makes this method
                // return null instead of throwing. Callers must therefore handle null as well as
                // an empty list.
                try
                {
                    var _TourDetail = context.SP_MW_Get_Tour_Detail(TourID, GarratixContext.Current.User.UserID);
                    return _TourDetail.ToList();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public void DeleteTour(int tourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_Tour_Del(tourID, GarratixContext.Current.User.UserID);
            }
        }

        public List<TourPackInfo> GetTourPackInfo(int TourID, int SubTourTypeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var tour = context.SP_MW_GetTourPackInfo(TourID, SubTourTypeID);
                return tour.ToList();
            }
        }

        public List<SubTourType> GetAllSubTour()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Only sub-tour types 1 and 3 are returned, in ID order.
                var query = from d in context.SubTourTypes
                            where d.SubTourTypeID == 1 || d.SubTourTypeID == 3
                            orderby d.SubTourTypeID
                            select d;
                return query.ToList();
            }
        }

        /// <summary>
        /// Gets All tours
        /// </summary>
        /// <returns>List of tour</returns>
        public List<Tour> GetAllTours()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Only active tours are returned, sorted by name. Inactive tours are excluded here
                // but can still be loaded with GetTourByID.
                var query = from t in context.Tours
                            where t.IsActive == true
                            orderby t.Name
                            select t;

                return query.ToList();
            }
        }

        /// <summary>
        /// Gets All tours for Kardex
        /// </summary>
        /// <returns>List of tour subtour</returns>
        public List<TourSubTour> GetAllTours_Kardex()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                int primaryUserID = GarratixContext.Current.User.UserID;

                // The doctor service is resolved from the container just to get the current date's
                // ID, which is then passed with the current user's ID to the procedure.
                var DoctorService = IoC.Resolve<IDoctorService>();
                int shamsiDateID = DoctorService.GetCurrShamsiDateID();

                var qery = context.SP_MW_GetTourSubTour_ByUseridDate(shamsiDateID, primaryUserID);
                var query = qery.ToList();


                return query;
            }
        }

        public List<Tour> GetAllToursByName(string name)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Contains becomes a SQL LIKE match on the name, so any active tour whose name
                // holds the given text matches, sorted by name.
                var query = from t in context.Tours
                            where t.IsActive == true && t.Name.Contains(name)
                            orderby t.Name
                            select t;

                return query.ToList();
            }
        }

        public int CreateTourVisitSubTour(int SubTourTypeID, short AccLevel, int TotalVisitNum, string KhataDarsad,
           int TourID, int TourStatusDfnID)
        {
            // The output parameter is created before the context is opened. It receives the new
            // sub-tour's ID, which is returned after the procedure runs.
            var QueryParameter = new ObjectParameter("TourVisitSubTourID", typeof(int));
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_TourVisitSubTour_Ins(SubTourTypeID, TourID, AccLevel, TotalVisitNum, KhataDarsad, TourStatusDfnID, GarratixContext.Current.User.UserID, QueryParameter);
                return (int)QueryParameter.Value;
            }
        }

        public void CreateTourVisitProduct(string strDataTblBrandProduct, string TourVisitPackName, short SubTourTypeID, short TourVisitPackNum, short VisitLevel, short? VisitPackDarsad, int TourVisitSubTourID, bool IsPackActive)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The record string is passed to the stored procedure unchanged; this method does
                // no parsing or validation of its own.
                context.SP_MW_TourVisitProduct_Ins(
                      strDataTblBrandProduct, TourVisitPackName, SubTourTypeID, TourVisitPackNum, VisitLevel, VisitPackDarsad,
                      TourVisitSubTourID, IsPackActive, GarratixContext.Current.User.UserID);
            }
        }

        public void CreateTourVisitPubProduct(string strDataPubProduct, string TourVisitPackName, int SubTourTypeID, short TourVisitPackNum, short? VisitPackDarsad,
            int TourVisitSubTourID, bool IsPackActive)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure takes the sub-tour ID before the pack number, the reverse of this
                // method's parameter order.
                context.SP_MW_TourVisitPubProduct_Ins(
                    strDataPubProduct, TourVisitPackName, SubTourTypeID, TourVisitSubTourID, TourVisitPackNum, VisitPackDarsad,
                    IsPackActive, GarratixContext.Current.User.UserID);
            }
        }

        public void CreateTourVisitSkill(byte? VisitPackDarsad, string strDataTblSkill, string TourVisitPackName, short SubTourTypeID, short TourVisitPackNum,
            int TourVisitSubTourID, bool IsPackActive)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The arguments are reordered for the procedure: record string, type, sub-tour,
                // pack number, pack name, percentage, active flag, then the acting user.
                context.SP_MW_TourVisitSkill_Ins(strDataTblSkill, SubTourTypeID, TourVisitSubTourID, TourVisitPackNum, TourVisitPackName, VisitPackDarsad, IsPackActive, GarratixContext.Current.User.UserID);
            }
        }

        public void UpdateTourVisitSkill(byte? VisitPackDarsad, int TourVisitSkillID, bool IsSKillActive, string TourVisitPackName,
            int TourVisitPackNum, int SkillID, byte? SkillDarsad, bool IsPackActive, int SubTourTypeID, int TourVisitSubTourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The skill ID and its own percentage are passed alongside the pack-level
                // percentage and flags, so one call updates both the skill row and its pack
                // settings.
                context.SP_MW_TourVisitSkill_Up(TourVisitSkillID, SubTourTypeID, TourVisitSubTourID, TourVisitPackNum, TourVisitPackName, SkillID, SkillDarsad, VisitPackDarsad, IsPackActive, IsSKillActive, GarratixContext.Current.User.UserID);
            }
        }

        public List<TourVisitProductsForTour> GetAllTourVisitProductsForTour(int TourID, byte SubTourTypeID, int UserID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                return context.SP_MW_GetAllTourVisitProductsForTour(TourID, SubTourTypeID, UserID).ToList();
            }
        }

        public List<UserTour> GetAllUserTour_Tab(string token, int startDateId, int endDateId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The user is looked up from the token rather than taken from the current user, so
                // this call works for a token-authenticated caller.
                User User = GarratixContext.Current.GetUser(token);
                var qery = context.SP_MW_UserTour(User.UserID, startDateId, endDateId);
                var query = qery.ToList();

                return query;
            }
        }

        public List<TourPackUser> GetAllTourPakcUserForUser_Tab(string token, string tourIds)
        {
            User User = GarratixContext.Current.GetUser(token);

            // The comma-separated tour IDs are parsed to integers, e.g. "5,7" gives {5, 7}. An
            // empty entry, such as from a trailing comma, makes Convert.ToInt32 throw
            // FormatException.
            string[] doctorIds = tourIds.Split(',');
            int[] arrdoctorsIds = new int[doctorIds.Length];
            for (int i = 0; i < doctorIds.Length; i++)
            {
                arrdoctorsIds[i] = Convert.ToInt32(doctorIds[i]);
            }
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Contains on the in-memory array becomes a SQL IN list over the parsed tour IDs.
                var _query = from tpu in context.TourPackUsers
                             where tpu.UserID == User.UserID
                                   && (arrdoctorsIds.Contains(tpu.TourID))
                             select tpu;

                return _query.ToList();
            }
        }

        public List<TourPackUser> GetUserInTourTourType(int TourID, int SubTourTypeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var _query = from tpu in context.TourPackUsers
                             where tpu.TourID == TourID
                                && tpu.SubTourTypeID == SubTourTypeID
                             select tpu;
                // The cast to ObjectQuery lets Include load each row's NpUser before the context
                // is disposed.
                ObjectQuery<TourPackUser> query = _query as ObjectQuery<TourPackUser>;
                query = query.Include("NpUser");
                return query.ToList();
            }
        }

        public List<TourPackUser> GetUserInTour(int TourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var _query = from tpu in context.TourPackUsers
                             where tpu.TourID == TourID
                             select tpu;
                ObjectQuery<TourPackUser> query = _query as ObjectQuery<TourPackUser>;
                query = query.Include("NpUser");
                return query.ToList();
            }
        }

        public int GetMojodiForHavaleh(int PupProductID, int AnbarGhesmatID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var _Mojodi = new ObjectParameter("Mojodi", typeof(int));
                context.SP_MW_GetMojodiForHavaleh(PupProductID, AnbarGhesmatID, _Mojodi);
                int Mojodi = Convert.ToInt32(_Mojodi.Value);
                return Mojodi;
            }
        }

        public int GetTourMojodiForHavaleh(int PupProductID, int UserID, int? TourID, int? TourTypeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // When both TourID and TourTypeID are -1, the tour and type filters are dropped
                // and any row for this user and product counts. If only one of them is -1, that -1
                // is still matched literally.
                if (TourID == -1 && TourTypeID == -1)
                {
                    var _query = from tpu in context.TourUserPubProducts
                                 where tpu.UserID == UserID
                                   && tpu.PubProductID == PupProductID
                                 select tpu;

                    // FirstOrDefault is evaluated twice, so two queries run. With no ordering,
                    // which of several matching rows is "first" is up to the database. 0 is
                    // returned when nothing matches.
                    return _query.FirstOrDefault() != null ? _query.FirstOrDefault().PubTourMojodiNum : 0;

                }
                else
                {
                    var _query = from tpu in context.TourUserPubProducts
                                 where tpu.TourID == TourID
                                       && tpu.SubTourTypeID == TourTypeID
                                       && tpu.UserID == UserID
                                       && tpu.PubProductID == PupProductID
                                 select tpu;

                    return _query.FirstOrDefault() != null ? _query.FirstOrDefault().PubTourMojodiNum : 0;
                }
            }
        }

        /// <summary>
        /// Deletes one pack, identified by sub-tour and pack number, through a stored procedure.
        /// </summary>
        public void TourPackDelete(int TourVisitSubTourID, int TourVisitPackNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_TourPack_Del(TourVisitSubTourID, TourVisitPackNum, GarratixContext.Current.User.UserID);
            }
        }

        public void TourPackUpdate(int TourVisitSubTourID, string PackStr)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // PackStr is handed to the procedure as a single string carrying the pack changes.
                context.SP_MW_TourPack_UP(TourVisitSubTourID, PackStr, GarratixContext.Current.User.UserID);
            }
        }

        public void CreateTourUserPubProduct(string UserIDs, int TourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_TourUserPubProduct_InsUp(UserIDs, TourID, GarratixContext.Current.User.UserID);
            }
        }

        public List<GetTourUserPubProduct> GetTourUserPubProduct(int TourID, int TourSubTourTypeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var _result = context.SP_MW_GetTourUserPubProduct(TourID, TourSubTourTypeID);
                return _result.ToList();
            }
        }

        public void TourPackDarsadUpdate(int TourVisitSubTourID, string UserPackDarsadStr)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // UserPackDarsadStr carries the per-user pack percentages as one string for the
                // procedure.
                context.SP_MW_TourPackUser_Darsad_Up(TourVisitSubTourID, UserPackDarsadStr, GarratixContext.Current.User.UserID);
            }
        }

        public List<GetAllTourVisitPubProductsForTour> GetAllTourVisitPubProductsForTour(int tourSubTourId, int tourVisitPackNum, int gradeID,
            int subTourTypeId, int nemaiandehId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure takes the sub-tour type ID before the grade ID, the reverse of
                // this method's parameters.
                return context.SP_MW_GetAllTourVisitPubProductsForTour(tourSubTourId, tourVisitPackNum, subTourTypeId, gradeID, nemaiandehId).ToList();
            }
        }

        public TourUserPubProduct GetTourUserPubProductForProduct(int tourSubTourId,byte subTourTypeId,int nemaiandehId, int? pubProductId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Returns at most one row for this sub-tour, type, user and product, or null if
                // none matches.
                var qery = from p in context.TourUserPubProducts
                           where p.TourVisitSubTourID == tourSubTourId
                           && p.SubTourTypeID == subTourTypeId
                           && p.UserID == nemaiandehId
                           && p.PubProductID == pubProductId
                           select p;
                     TourUserPubProduct product = qery.FirstOrDefault();
                return product;
            }
        }

        public List<TourUserPubProduct> GetTourUserPubProductForProducts(int tourSubTourId, byte subTourTypeId, int nemaiandehId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var qery = from p in context.TourUserPubProducts
                           where p.TourVisitSubTourID == tourSubTourId
                           && p.SubTourTypeID == subTourTypeId
                           && p.UserID == nemaiandehId
                           select p;
                var products = qery.ToList();
                return products;
            }
        }

        public List<TourUserPubProduct> GetAllTourUserPubProductFormUser_Tab(string tourIds, string token)
        {
            // Parses the tour IDs the same way as GetAllTourPakcUserForUser_Tab, so an empty entry
            // throws FormatException. Here the parsing runs before the user is looked up.
            string[] doctorIds = tourIds.Split(',');
            int[] arrdoctorsIds = new int[doctorIds.Length];
            for (int i = 0; i < doctorIds.Length; i++)
            {
                arrdoctorsIds[i] = Convert.ToInt32(doctorIds[i]);
            }

            User User = GarratixContext.Current.GetUser(token);

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var _query = from t in context.TourUserPubProducts
                             where (arrdoctorsIds.Contains(t.TourID)) 
                                   && t.UserID == User.UserID
                             select t;

                return _query.ToList();
            }
        }

        /// <summary>
        /// Finds the other pack and grade rows of the same sub-tour and product whose overdraft
        /// flag differs from isOverDraftEnabled. A label for each is appended to affectedItems, and
        /// the method returns true if there is at least one. The caller's list is added to, never
        /// cleared.
        /// </summary>
        public bool CheckForOverdraftSideEffect(List<string> affectedItems, int tourVisitSubTourID, int pubProductID, int tourVisitPackNum, int gradeID, bool isOverDraftEnabled)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The OR condition keeps rows that differ from the edited one in pack number or
                // grade, so the edited row itself is never reported. For example, enabling pack 2
                // grade 1 reports pack 3 grade 1 if that row is still disabled.
                var query = from tvpp in context.TourVisitPubProducts
                            where tvpp.TourVisitSubTourID == tourVisitSubTourID
                               && tvpp.PubProductID == pubProductID
                               && (tvpp.TourVisitPackNum != tourVisitPackNum || tvpp.GradeID != gradeID)
                               && tvpp.IsOverDraftEnabled != isOverDraftEnabled
                            select new
                            {
                                tvpp.TourVisitPackName,
                                tvpp.TourVisitPackNum,
                                tvpp.GradeID,
                                GradeName = tvpp.NpGrade.Name,
                                tvpp.IsOverDraftEnabled
                            };

                // Distinct collapses identical projected rows, and sorting by pack number then
                // grade makes the order of the appended labels stable.
                var records = query.Distinct()
                 .OrderBy(x => x.TourVisitPackNum)
                 .ThenBy(x => x.GradeID)
                 .ToList();

                foreach (var record in records)
                {
                    // Each label puts the pack name and the grade name into the format string.
                    affectedItems.Add(string.Format("پکیج: {0} گرید: {1}", record.TourVisitPackName, record.GradeName));
                }

                return records.Count > 0;
            }
        }

        public void UpdateTourVisitPubProduct(int TourVisitPubProductID, int SubTourTypeID, int TourVisitSubTourID, int GradeID, int? GradeDarsad,
                   bool IsForced, int PubProductID, int PubProductDarsad, int MaxNum, bool IsActive, bool IsPubActive, bool IsOverDraftEnabled,
                   string TourVisitPackName, int TourVisitPackNum, int? VisitPackDarsad, bool IsPackActive)
        {
                 using (var context = new GarratixObjectContext(ConnectionString))
            {

              
                // Every column of the pub-product row and its pack settings goes to the procedure
                // in one call. The pack number and name come right after the sub-tour ID.
                context.SP_MW_TourVisitPubProduct_Up(TourVisitPubProductID, SubTourTypeID, TourVisitSubTourID, TourVisitPackNum, TourVisitPackName,
                        GradeID, GradeDarsad, PubProductID, IsForced, PubProductDarsad, MaxNum, VisitPackDarsad, IsPackActive,
                        IsPubActive, IsOverDraftEnabled, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteTourVisitPubProduct(int TourVisitPubProductID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_TourVisitPubProduct_Del(TourVisitPubProductID, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteTourVisitPubProductGrade(int tourVisitSubTourID, int gradeID, int packNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Removes the pub-product rows for one grade within one pack of the sub-tour.
                context.SP_MW_DeleteTourVisitPubProductByGradeID(tourVisitSubTourID, gradeID, packNum, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteTourVisitSkill(int TourVisitSkillID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_TourVisitSkill_Del(TourVisitSkillID, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Saves the user-to-pack assignments given as "TourPackUserID,UserID,percentage,pack name"
        /// records joined by '|'. With setDefaultValuesForTourPackUsers the string goes to the
        /// procedure as is. Otherwise records for users whose stored percentage differs from a
        /// pack's default are filtered first, so those customized values are not sent again.
        /// </summary>
        public void CreateTourPackUser(int TourVisitSubTourID, int TourID, int SubTourTypeID, string strDataTblPackUser, bool setDefaultValuesForTourPackUsers)
        {
              using (var context = new GarratixObjectContext(ConnectionString))
            {

                  // In default mode the raw string is saved without any comparison against stored
                  // rows.
                  if (setDefaultValuesForTourPackUsers)
                  {
                      context.SP_MW_TourPackUser_Ins(strDataTblPackUser, TourID, SubTourTypeID, TourVisitSubTourID, GarratixContext.Current.User.UserID);
                      return;
                  }

              
                 // This section is for correct advance percentage copy mechanism, because of bugs!
                string[] tourPackUserStrings = strDataTblPackUser.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                // Each record must have at least four comma-separated parts. Only the fourth part
                // is taken as the pack name, so names must not contain ',' or '|'. A percentage
                // outside 0 to 255 makes Convert.ToByte throw OverflowException.
                List<TourPackUser> tourPackUsers = new List<TourPackUser>();
                foreach (string packUser in tourPackUserStrings)
                {
                    string[] components = packUser.Split(',');
                    var user = new TourPackUser()
                        {
                            TourPackUserID = Convert.ToInt32(components[0]),
                            UserID = Convert.ToInt32(components[1]),
                            VisitPackDarsad = Convert.ToByte(components[2]),
                            TourVisitPackName = components[3]
                        };
                        tourPackUsers.Add(user);
                }


                List<TourPackUser> _newPackList = new List<TourPackUser>();

                // These distinct sets are used as SQL IN lists in the query for existing rows
                // below.
                var tourVisitPackNames = tourPackUsers.Select(u => u.TourVisitPackName).Distinct();
                var userIDs = tourPackUsers.Select(u => u.UserID).Distinct();
                var tourPackUserIDs    = tourPackUsers.Select(u => u.TourPackUserID).Distinct();
                var visitPackDarsads   = tourPackUsers.Select(u => u.VisitPackDarsad).Distinct();


                // Loads each pack's default percentage for the sub-tour and type as distinct name
                // and percentage pairs.
                var tourVisitProducts = context.TourVisitProducts.Where(t => t.TourVisitSubTourID == TourVisitSubTourID &&
                    t.SubTourTypeID == SubTourTypeID).Select(t =>
                        new { t.TourVisitPackName, t.VisitPackDarsad }).Distinct().ToList();

                var productPackNames = tourVisitProducts.Select(t => t.TourVisitPackName).ToList();

                // get existing TourPackUser that intersects with the data to be save
                var _dbTourPackUsers = context.TourPackUsers.Where(u =>
                    tourVisitPackNames.Contains(u.TourVisitPackName) && userIDs.Contains(u.UserID) &&
                    u.TourVisitSubTourID == TourVisitSubTourID && u.TourID == TourID && u.SubTourTypeID == SubTourTypeID).ToList();

                
                //get TourPackNames that are new
                var dbTourPackUsersPackName = _dbTourPackUsers.Select(t => t.TourVisitPackName).ToList();
                // A pack counts as new only if none of the listed users already has a row in it.
                // For example, incoming packs A and B with stored rows only in A make B new.
                var newTourProducts = tourPackUsers.Where(t => ! dbTourPackUsersPackName.Contains(t.TourVisitPackName)).Select(t => t.TourVisitPackName).ToList();



                //Get priors percentages
                var tourVisitPackDarsadMap = tourVisitProducts.ToDictionary(k => k.TourVisitPackName, v => v.VisitPackDarsad);



                // get those records that have been manually changed 
                var manuallyChangedTourPackUsersId = _dbTourPackUsers.Where(t => tourVisitPackDarsadMap[t.TourVisitPackName] != t.VisitPackDarsad).Select(t => t.UserID).Distinct();
                // A stored row is customized when its percentage differs from its pack's default.
                // The lookup throws KeyNotFoundException if a stored row's pack name has no
                // product row, and ToDictionary above throws if one pack name carries two
                // different defaults.
                var manuallyChangedTourPackName = _dbTourPackUsers.Where(t => tourVisitPackDarsadMap[t.TourVisitPackName] != t.VisitPackDarsad).Select(t => t.TourVisitPackName).Distinct();


                // Only when some user has a customized percentage is the record list rebuilt.
                // Otherwise every parsed record is sent unchanged.
                if (manuallyChangedTourPackUsersId.Any())
                {

                    // now update all the data except records belonging to manyally changed packages and TourPackUserId
                    // we should update this record by replacing edited values instead of default ones.
                    tourPackUsers = tourPackUsers.Where(t => 
                        ! manuallyChangedTourPackName.Contains(t.TourVisitPackName) || !manuallyChangedTourPackUsersId.Contains(t.UserID)  ).ToList();

                    // Users with no customized row keep all of their records as sent.
                    var _existingRecords = tourPackUsers.Where(t => ! manuallyChangedTourPackUsersId.Contains(t.UserID)).ToList();
                    // Customized users keep only records for new packs. For example, with user 10
                    // at the default 30 in pack A, user 20 at 50 in pack A and B new, the records
                    // kept are 10/A, 10/B and 20/B.
                    var _newRecords = tourPackUsers.Where(t => manuallyChangedTourPackUsersId.Contains(t.UserID) && newTourProducts.Contains(t.TourVisitPackName)).ToList();

                    // Those new-pack records for customized users get percentage 0 instead of the
                    // incoming value. In the example, 20/B is sent with 0.
                    _newRecords.ForEach(t=>t.VisitPackDarsad = 0);

                    tourPackUsers = _existingRecords.Concat(_newRecords).ToList();

                }
                // end of advance percentage copy hack...


                var s = string.Join("|", tourPackUsers.Select(user => string.Format("{0},{1},{2},{3}", user.TourPackUserID, user.UserID, user.VisitPackDarsad,user.TourVisitPackName)));



                // The kept records are joined back into the same four-field, '|'-separated format
                // and passed to the insert procedure. Its return value is discarded.
                var r =    context.SP_MW_TourPackUser_Ins(s, TourID, SubTourTypeID, TourVisitSubTourID, GarratixContext.Current.User.UserID);
            }


        }

        /// <summary>
        /// Parses and compares the records exactly as CreateTourPackUser does, without saving
        /// anything. Returns true if any stored row for the listed users and packs has a percentage
        /// that differs from its pack's default.
        /// </summary>
        public bool HasTourPackUserManuallyChanged(int TourVisitSubTourID, int TourID, int SubTourTypeID, string strDataTblPackUser, bool setDefaultValuesForTourPackUsers)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {


                // Same record format and failure cases as in CreateTourPackUser: at least four
                // parts per record, byte-range percentages.
                string[] tourPackUserStrings = strDataTblPackUser.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                List<TourPackUser> tourPackUsers = new List<TourPackUser>();
                foreach (string packUser in tourPackUserStrings)
                {
                    string[] components = packUser.Split(',');
                    var user = new TourPackUser()
                    {
                        TourPackUserID = Convert.ToInt32(components[0]),
                        UserID = Convert.ToInt32(components[1]),
                        VisitPackDarsad = Convert.ToByte(components[2]),
                        TourVisitPackName = components[3]
                    };
                    tourPackUsers.Add(user);
                }


                List<TourPackUser> _newPackList = new List<TourPackUser>();

                var tourVisitPackNames = tourPackUsers.Select(u => u.TourVisitPackName).Distinct();
                var userIDs = tourPackUsers.Select(u => u.UserID).Distinct();
                var tourPackUserIDs = tourPackUsers.Select(u => u.TourPackUserID).Distinct();
                var visitPackDarsads = tourPackUsers.Select(u => u.VisitPackDarsad).Distinct();


                // Distinct name and default-percentage pairs for the sub-tour and type, used below
                // as the lookup map.
                var tourVisitProducts = context.TourVisitProducts.Where(t => t.TourVisitSubTourID == TourVisitSubTourID &&
                    t.SubTourTypeID == SubTourTypeID).Select(t =>
                        new { t.TourVisitPackName, t.VisitPackDarsad }).Distinct().ToList();

                var productPackNames = tourVisitProducts.Select(t => t.TourVisitPackName).ToList();

                // get existing TourPackUser that intersects with the data to be save
                var _dbTourPackUsers = context.TourPackUsers.Where(u =>
                    tourVisitPackNames.Contains(u.TourVisitPackName) && userIDs.Contains(u.UserID) &&
                    u.TourVisitSubTourID == TourVisitSubTourID && u.TourID == TourID && u.SubTourTypeID == SubTourTypeID).ToList();


                //get TourPackNames that are new
                var dbTourPackUsersPackName = _dbTourPackUsers.Select(t => t.TourVisitPackName).ToList();
                var newTourProducts = tourPackUsers.Where(t => !dbTourPackUsersPackName.Contains(t.TourVisitPackName)).Select(t => t.TourVisitPackName).ToList();



                //Get priors percentages
                var tourVisitPackDarsadMap = tourVisitProducts.ToDictionary(k => k.TourVisitPackName, v => v.VisitPackDarsad);



                // get those records that have been manually changed 
                var manuallyChangedTourPackUsersId = _dbTourPackUsers.Where(t => tourVisitPackDarsadMap[t.TourVisitPackName] != t.VisitPackDarsad).Select(t => t.TourPackUserID).ToList();
                var manuallyChangedTourPackName = _dbTourPackUsers.Where(t => tourVisitPackDarsadMap[t.TourVisitPackName] != t.VisitPackDarsad).Select(t => t.TourVisitPackName).Distinct();

                // Any single customized row makes the result true, and the same lookup exceptions
                // as in CreateTourPackUser can occur.
                return manuallyChangedTourPackUsersId.Any();


            }

        }

        /// <summary>
        /// Parses "name,percentage" items separated by '|'. For example, "A,%30|B,25" gives A with
        /// 30 and B with 25. Empty items are skipped, and an item without a second part throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static List<PackInfo> ParsePackInfo(string input)
        {
            string[] packsString = input.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            return packsString.Select(item => {
                    var packDetails = item.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    var row = new PackInfo();
                    row.PackName = packDetails[0];
                    // Only leading '%' signs are removed. decimal.Parse then uses the current
                    // culture's number format, so "12.5" or "12,5" parse differently depending on
                    // that culture.
                    row.Percentage = decimal.Parse(packDetails[1].TrimStart(new[] { '%' }));
                    return row;
            }).Distinct().ToList();
        }
        /// <summary>
        /// Pack name and percentage pair produced by ParsePackInfo and compared with stored pack
        /// percentages in CheckPacksPercentageChange.
        /// </summary>
        public class PackInfo
        {
            public string PackName { get; set; }
            public decimal Percentage { get; set; }
        }



        /// <summary>
        /// Renames a pack, sets its percentage and active flag on all of its product, pub-product
        /// and skill rows, and renames it for every assigned user. The new percentage goes either
        /// to all users or only to those still at the old default. Everything is saved together at
        /// the end.
        /// </summary>
        public void UpdatePackageChanges(int subTourTypeID, int tourVisitSubTourID, int tourVisitPackNum, 
                string tourVisitPackName, byte visitPackDarsad, bool visitPackActive, int tourPackUserID, bool SetPercentageForAllUsers)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                int EditUserID = GarratixContext.Current.User.UserID;

                // The query is deferred and runs again at each enumeration. The context's identity
                // map hands back the same tracked entities each time.
                var productsInPack = context.TourVisitProducts.Where(p => 
                        p.SubTourTypeID == subTourTypeID && 
                        p.TourVisitSubTourID == tourVisitSubTourID && 
                        p.TourVisitPackNum == tourVisitPackNum);

                // The pack's current default is read from its first product row before anything
                // changes; null becomes 0. A pack with no product rows makes the [0] index throw
                // ArgumentOutOfRangeException.
                byte priorPackDarsad = productsInPack.ToList()[0].VisitPackDarsad.GetValueOrDefault();

                foreach (var product in productsInPack)
                {
                    product.TourVisitPackName = tourVisitPackName;
                    product.VisitPackDarsad = visitPackDarsad;
                    product.IsPackActive = visitPackActive;
                    product.EditUserID = EditUserID;
                }

                // Pub-product rows of the same pack get the same name, percentage, flag and
                // editor.
                var publicProductsInPack = context.TourVisitPubProducts.Where(p => 
                        p.SubTourTypeID == subTourTypeID && 
                        p.TourVisitSubTourID == tourVisitSubTourID && 
                        p.TourVisitPackNum == tourVisitPackNum);

                foreach (var publicProduct in publicProductsInPack)
                {
                    publicProduct.TourVisitPackName = tourVisitPackName;
                    publicProduct.VisitPackDarsad = visitPackDarsad;
                    publicProduct.IsPackActive = visitPackActive;
                    publicProduct.EditUserID = EditUserID;
                }

                // Skill rows of the same pack are updated in the same way.
                var skillsInPack = context.TourVisitSkills.Where(p => 
                        p.SubTourTypeID == subTourTypeID && 
                        p.TourVisitSubTourID == tourVisitSubTourID && 
                        p.TourVisitPackNum == tourVisitPackNum);

                foreach (var skill in skillsInPack)
                {
                    skill.TourVisitPackName = tourVisitPackName;
                    skill.VisitPackDarsad = visitPackDarsad;
                    skill.IsPackActive = visitPackActive;
                    skill.EditUserID = EditUserID;
                }



                // User rows of the pack are renamed here. Their percentages are decided in the
                // branch below.
                var tourPackUserInPack = context.TourPackUsers.Where(p => 
                        p.SubTourTypeID == subTourTypeID && 
                        p.TourVisitSubTourID == tourVisitSubTourID && 
                        p.TourVisitPackNum == tourVisitPackNum);


                foreach (var tourPackUser in tourPackUserInPack)
                {
                    tourPackUser.TourVisitPackName = tourVisitPackName;
                    tourPackUser.EditUserID = EditUserID;
                }

                // With SetPercentageForAllUsers, every user's percentage is overwritten,
                // customized ones included.
                if (SetPercentageForAllUsers)
                {
                    foreach (var tourPackUser in tourPackUserInPack)
                    {
                              tourPackUser.VisitPackDarsad = visitPackDarsad;
                    }
                }
                else
                {
                    // This filter runs in SQL against the stored percentages, which are still the
                    // pre-change values since nothing is saved yet. For example, when the default
                    // moves from 30 to 40, users at 30 get 40 and a user at 50 keeps 50.
                    var tourPackUsers = tourPackUserInPack.Where(p => p.VisitPackDarsad == priorPackDarsad);
                    foreach (var tourPackUser in tourPackUsers)
                    {
                        tourPackUser.VisitPackDarsad = visitPackDarsad;
                    }
                }

                // All edits from the loops above are sent in one SaveChanges, so they are saved
                // together or not at all.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns true if any user row for this tour and pack number has a percentage that differs
        /// from a product row with the same sub-tour and pack number, within the given sub-tour.
        /// </summary>
        public bool ExistsCustomizedUserPercentages(int tourID, int tourVisitSubTourID, byte tourVisitPackNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                int EditUserID = GarratixContext.Current.User.UserID;

                // The join on the sub-tour and pack-number pair matches each user row with the
                // product rows of its own pack.
                var tbDeffs = context.TourPackUsers
                    .Join(context.TourVisitProducts,
                            tpu => new { tpu.TourVisitSubTourID, tpu.TourVisitPackNum },
                            tvp => new { tvp.TourVisitSubTourID, tvp.TourVisitPackNum },
                            (tpu, tvp) => new { tpu, tvp })
                    .Where(h => h.tvp.VisitPackDarsad != h.tpu.VisitPackDarsad &&
                                h.tpu.TourID == tourID &&
                                h.tpu.TourVisitPackNum == tourVisitPackNum &&
                                h.tvp.TourVisitSubTourID == tourVisitSubTourID)
                    .Select(h => h.tpu);

                // Count runs as a single SQL query, and a nonzero result means at least one
                // customized percentage.
                var count = tbDeffs.Count();

                return count > 0;
            }
        }

        /// <summary>
        /// Compares the pack percentages sent by the client with those stored for the sub-tour.
        /// Returns true if any pack present on both sides differs; packs found on only one side are
        /// ignored.
        /// </summary>
        public bool CheckPacksPercentageChange(int tourVisitSubTourID, int subTourTypeID, string currentPacksInfo)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var clientPacksInfo      = ParsePackInfo(currentPacksInfo);

                // The procedure's result is read once, in memory, by the Join below.
                var dbPacksInfo          = context.SP_MW_GetSubTour_TourPackInfo(tourVisitSubTourID);

                // Client and stored packs are matched by name. For example, client "A,%30" against
                // stored A at 25 gives true.
                return clientPacksInfo.Join(dbPacksInfo,
                                        ctp => ctp.PackName,
                                        dbtp => dbtp.TourVisitPackName,
                                        (ctp, dbtp) => new { ctp, dbtp })
                            .Where(a => a.ctp.Percentage != (decimal?)a.dbtp.VisitPackDarsad).Count() > 0;
                
            }
        }
        

        public void UpdateTourPackUser(int TourPackUserID, int TourID, int SubTourTypeID, int TourVisitSubTourID, string TourVisitPackName,
                  int TourVisitPackNum, int UserID, int VisitPackDarsad)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Updates one user's pack assignment, including its percentage, through a stored
                // procedure.
                context.SP_MW_TourPackUser_Up(TourPackUserID, TourID, SubTourTypeID, TourVisitSubTourID, TourVisitPackNum, TourVisitPackName, UserID,
                               VisitPackDarsad, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteTourPackUser(int UserID, int TourVisitSubTourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Removes all pack rows for this user within the given sub-tour.
                context.SP_MW_TourPackUser_Del_ByUserID(UserID, TourVisitSubTourID, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Returns the user pack rows of the sub-tour that belong to active packs, with their
        /// NpUser loaded, sorted by user and then pack number.
        /// </summary>
        public List<TourPackUser> GetAllTourPackUser(int TourVisitSubTourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {

                // The join keeps only packs that have an active product row. A pack with several
                // product rows yields the same user row more than once.
                var _query = (from tpu in context.TourPackUsers
                              join tv in context.TourVisitProducts on new { tpu.TourVisitSubTourID, tpu.TourVisitPackNum } equals new { tv.TourVisitSubTourID, tv.TourVisitPackNum }
                              where tpu.TourVisitSubTourID == TourVisitSubTourID
                                && tv.IsPackActive == true
                              select tpu);

                ObjectQuery<TourPackUser> query = _query as ObjectQuery<TourPackUser>;
                query = query.Include("NpUser");



                // Distinct removes the repeats that the join creates before the rows are
                // materialized.
                var packsInTour = query.Distinct().ToList();

                // Sorting happens in memory after materialization: by user ID, then by pack
                // number.
                return packsInTour.OrderBy(d => d.UserID).ThenBy(c => c.TourVisitPackNum).ToList();
            }
        }

        public void UpsertTourGradeGradeDarsadPubProduct(int TourVisitSubTourID, string StrData, int TourVisitPackNum,
                    string TourVisitPackName, byte VisitPackDarsad, bool IsPackActive)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // StrData carries the grade and percentage rows for the pack, which the procedure
                // inserts or updates. The return value is discarded.
                var res = context.SP_MW_UpsertTourVisitPubProductGradeDarsad(TourVisitSubTourID, StrData, TourVisitPackNum,
                                TourVisitPackName, VisitPackDarsad, IsPackActive, GarratixContext.Current.User.UserID);
            }
        }

        public List<Garratix.BusinessLogic.Cmn.CheckSubTour_AllPacks> CheckSubTour_AllPacks(int TourVisitSubTourID)
        {

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Returns the procedure's check rows for every pack of the sub-tour, evaluated for
                // the current user.
                var packTour = context.SP_MW_CheckSubTour_AllPacks(TourVisitSubTourID, GarratixContext.Current.User.UserID);
                return packTour.ToList();
            }

        }

        #endregion


    }
}
