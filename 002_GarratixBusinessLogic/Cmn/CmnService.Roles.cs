/*
 * Provides service operations for user permissions, skill groups, user routes, visit invoices,
 * definitions and role objects and resources. Each method opens its own GarratixObjectContext on
 * ConnectionString, runs its queries or stored procedures, and disposes the context before
 * returning, so no state is kept between calls. Most write operations pass the signed-in user's ID
 * from GarratixContext.Current as the acting user, which means a current user must exist when they
 * run. Paged searches read a TotalCount output parameter only after the rows are materialized,
 * then wrap both in a PagedList. The invoice status update is the exception: it sends a
 * table-valued parameter over a raw SqlConnection built from a configured connection string.
 */
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Data.SqlClient;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
        #region UserPermission

        /// <summary>
        /// Saves a permission record through SP_MW_UserPermissionInsUp with the same arguments as
        /// UpdateUserPermission. jsonUserPermission.UserID is the user whose permissions are saved,
        /// while the current context user is passed separately as the acting user.
        /// </summary>
        public void CreateUserPermission(UserPermission jsonUserPermission)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                // The argument after VisitPerFingerPrint is false here and in
                // UpdateUserPermission; UpdateUserLocation is the only caller that passes true in
                // that position.
                int TestID = _GarratixEntities.SP_MW_UserPermissionInsUp(jsonUserPermission.UserID, jsonUserPermission.UserJoinDateID,
                                                                     jsonUserPermission.UserImage, jsonUserPermission.PostCode, jsonUserPermission.UserLAT, jsonUserPermission.UserLANG,
                                                                     GarratixContext.Current.User.UserID, jsonUserPermission.ActionPlanRangeID,
                                                                     jsonUserPermission.CanChangeCustomerPosition, jsonUserPermission.CanSetVisitOutOfRange, jsonUserPermission.VisitRange,
                                                                     jsonUserPermission.VisitPerFingerPrint, false, jsonUserPermission.Doctor_Access_Favorite, jsonUserPermission.Darokhane_Access_Favorite);
                _GarratixEntities.UserPermissions.AddObject(jsonUserPermission);
            }
        }
        /// <summary>
        /// Runs the same insert-or-update procedure as CreateUserPermission, but does not add the
        /// object to the context afterwards.
        /// </summary>
        public void UpdateUserPermission(UserPermission jsonUserPermission)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int TestID = _GarratixEntities.SP_MW_UserPermissionInsUp(jsonUserPermission.UserID, jsonUserPermission.UserJoinDateID,
                                                                      jsonUserPermission.UserImage, jsonUserPermission.PostCode, jsonUserPermission.UserLAT, jsonUserPermission.UserLANG,
                                                                      GarratixContext.Current.User.UserID, jsonUserPermission.ActionPlanRangeID,
                                                                      jsonUserPermission.CanChangeCustomerPosition, jsonUserPermission.CanSetVisitOutOfRange, jsonUserPermission.VisitRange,
                                                                      jsonUserPermission.VisitPerFingerPrint, false, jsonUserPermission.Doctor_Access_Favorite, jsonUserPermission.Darokhane_Access_Favorite);
            }
        }
        /// <summary>
        /// Reuses the permission upsert procedure to change only the coordinates. Every other
        /// permission field is passed as null, and both favorite-access flags are passed as false.
        /// </summary>
        public void UpdateUserLocation(int userID, double UserLAT, double UserLANG)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int TestID = _GarratixEntities.SP_MW_UserPermissionInsUp(userID, null, null, null, UserLAT, UserLANG,
                                                                      GarratixContext.Current.User.UserID, null, null, null, null, 
                                                                      null, true, false, false);
            }
        }

        #endregion

        #region Skill Group


        /// <summary>
        /// Returns active groups whose Name contains the given text. ToList runs the query while
        /// the context is still open, because a deferred query enumerated after the using block had
        /// disposed the context would fail.
        /// </summary>
        public List<SkillGroup> SearchSkillGroupsByName(string Name)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var temp = _GarratixEntities.SkillGroups.Where(sg => sg.IsActive == true && sg.Name.Contains(Name));

                return temp.ToList();
            }
        }

        /// <summary>
        /// Inserts the group and its details in one procedure call, with SkillIds passed as a
        /// single string exactly as received. The new ID comes back through the SkillGroupID output
        /// parameter, which is read after the call completes.
        /// </summary>
        public int CreateSkillGroup(string Name, string SkillIds, bool IsActive)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter SkillGroupID = new ObjectParameter("SkillGroupID", typeof(int));

                _GarratixEntities.SP_MW_SkillGroup_Detail_Ins(Name, IsActive, SkillIds, GarratixContext.Current.User.UserID, SkillGroupID);

                return (int)SkillGroupID.Value;
            }
        }

        /// <summary>
        /// Updates the group and its skill list in one procedure call. The current user's ID is
        /// passed as the acting user.
        /// </summary>
        public void UpdateSkillGroup(int ID, string Name, string SkillIds, bool IsActive)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int UserID = GarratixContext.Current.User.UserID;
                _GarratixEntities.SP_MW_SkillGroup_Detail_Up(ID, Name, SkillIds, IsActive, UserID);
            }
        }

        /// <summary>
        /// IsActive is a three-way code: 0 sends false and 1 sends true. Any other value, such as 2
        /// or -1, leaves _IsActive null, and that null is what the procedure receives.
        /// </summary>
        public PagedList<SkillGroupSearch> SearchSkillGroups(string Name, string SkillIds, short IsActive, int StartIndex, int RecordNum)
        {
            bool? _IsActive = null;
            if (IsActive == 0) _IsActive = false;
            else if (IsActive == 1) _IsActive = true;

            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter __TotalCount = new ObjectParameter("TotalCount", typeof(int));
                var temp = _GarratixEntities.SP_MW_SkillGroup_Search(Name, _IsActive, SkillIds, StartIndex, RecordNum, __TotalCount);
                // TotalCount is read only after temp.ToList() has consumed every row, because
                // Entity Framework fills a function import's output parameters only once its
                // result reader is finished. Reading the value earlier would give no count.
                PagedList<SkillGroupSearch> myList = new PagedList<SkillGroupSearch>(temp.ToList(), StartIndex, RecordNum, (int)__TotalCount.Value);

                return myList;
            }
        }

        /// <summary>
        /// Deletion is done entirely by the procedure, which also receives the current user's ID.
        /// </summary>
        public void DeleteSkillGroupByID(int skillgroupID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                _GarratixEntities.SP_MW_SkillGroup_Del(skillgroupID, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// SingleOrDefault returns null when no group has this ID and throws if more than one row
        /// matches.
        /// </summary>
        public SkillGroup GetSkillGroupByID(int ID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var temp = _GarratixEntities.SkillGroups.Where(sg => sg.SkillGroupID == ID);

                return temp.SingleOrDefault();
            }
        }

        public List<Skill> GetSkillsBySkillGroup(int skillgroupID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                // Loads the group's SkillIDs into memory first, which takes a separate database
                // round trip.
                List<int> SkillIds = _GarratixEntities.SkillGroupDetails.Where(sgd => sgd.SkillGroupID == skillgroupID).Select(sgd => sgd.SkillID).ToList();

                // Contains over an in-memory list becomes an IN list in SQL. An empty list, for a
                // group with no details or an unknown ID, therefore yields no skills.
                var temp = _GarratixEntities.Skills.Where(s => SkillIds.Contains(s.SkillID));

                return temp.ToList();
            }
        }

        #endregion
        
        /// <summary>
        /// The procedure is called with the current user's ID, not a caller-supplied one, so two
        /// users calling this can get different lists.
        /// </summary>
        public List<SkillGroupSkill> GetSkillGroups()
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int UserID = GarratixContext.Current.User.UserID;
                var temp = _GarratixEntities.SP_MW_GetSkillGroupSkill(UserID);
                return temp.ToList();
            }
        }

        /// <summary>
        /// UserID here is the user whose routes are listed, supplied by the caller rather than
        /// taken from the context.
        /// </summary>
        public List<GetRouteUser> GetUserRoutes(int UserID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                return _GarratixEntities.SP_MW_GetRouteByUserID(UserID).ToList();
            }
        }

        /// <summary>
        /// userID is the user whose routes change, while the ID read from the context is the acting
        /// user. routeIDs is passed as one string, and deleteFavorite is forwarded unchanged.
        /// </summary>
        public void UpdateUserRoute(int userID, string routeIDs, bool deleteFavorite)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int UserID = GarratixContext.Current.User.UserID;
                _GarratixEntities.SP_MW_UserRoute_InsDel(userID, routeIDs, deleteFavorite, UserID);
            }
        }

        /// <summary>
        /// UserRouteID is sent as input, and the returned value is the separate UserRouteID_Result
        /// output. The caller therefore gets whatever ID the procedure reports, not the value it
        /// passed in.
        /// </summary>
        public int CreateUserRouteDetails(string UserRouteStr, int UserRouteID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter __UserRouteID_Result = new ObjectParameter("UserRouteID_Result", typeof(Int32));

                _GarratixEntities.SP_MW_UserRoute_InsUp(UserRouteStr, GarratixContext.Current.User.UserID, UserRouteID, __UserRouteID_Result);

                return (int)__UserRouteID_Result.Value;
            }
        }

        /// <summary>
        /// Paged invoice search. Every filter is forwarded unchanged: ID lists and dates go as
        /// strings, and the int filters go as given. StartIndex and RecordNum are passed both to
        /// the procedure and to the PagedList.
        /// </summary>
        public PagedList<InvoiceSearch> InvoiceSearch(int EntityID, string UserIDs, string ProductIDs, string LocationIDs, string PakhshIDs, string DoctorIDs, string DarokhaneIDs, string InvoiceDateFrom, string InvoiceDateTo, int InvoiceStatusDfnID,
            int InvoiceDetailStatusDfnID, int CauseNoInvoiceDfnID, int PaymentTypeDfnID, string OrdererName, string DeliveryDays, string DeliveryTime_From, string DeliveryTime_To, int DarokhanePakhshCodeDeteceStatus, string InvoiceDesc, int StartIndex, int RecordNum)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter __TotalCount = new ObjectParameter("TotalCount", typeof(int));
                var temp = _GarratixEntities.SP_MW_Invoice_Kartabl(EntityID, UserIDs, ProductIDs, LocationIDs, PakhshIDs, DoctorIDs, DarokhaneIDs, InvoiceDateFrom, InvoiceDateTo,
                    InvoiceStatusDfnID, InvoiceDetailStatusDfnID, CauseNoInvoiceDfnID, PaymentTypeDfnID, OrdererName, DeliveryDays, DeliveryTime_From, DeliveryTime_To, DarokhanePakhshCodeDeteceStatus,
                    InvoiceDesc, StartIndex, RecordNum, __TotalCount);
                // Materializes the rows before __TotalCount is read, for the same output-parameter
                // reason as in SearchSkillGroups.
                var temp1 = temp.ToList();

                PagedList<InvoiceSearch> myList = new PagedList<InvoiceSearch>(temp1, StartIndex, RecordNum, (int)__TotalCount.Value);

                return myList;
            }
        }

        public List<GetDarokhaneVisitInvoiceDetails> GetDarokhaneVisitInvoiceDetailsByID(int DarokhaneVisitInvoiceID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var temp = _GarratixEntities.SP_MW_Get_DarokhaneVisitInvoiceDetail(DarokhaneVisitInvoiceID);

                return temp.ToList();
            }
        }

        /// <summary>
        /// Takes the invoice ID as a string, unlike GetDarokhaneVisitInvoiceDetailsByID, and passes
        /// it to the procedure as it is.
        /// </summary>
        public List<GetDarokhaneVisitInvoice_ForSend> GetDarokhaneVisitInvoiceDetailsByID_ForSend(string DarokhaneVisitInvoiceID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var temp = _GarratixEntities.SP_MW_Get_DarokhaneVisitInvoiceDetails_ForSend(DarokhaneVisitInvoiceID);

                return temp.ToList();
            }
        }

        public List<ExternalSalesChannel> GetAllExternalSalesChannel()
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                // Select(ex => ex) is an identity projection, so every channel row is returned
                // with no active filter.
                var temp = _GarratixEntities.ExternalSalesChannels.Select(ex => ex);

                return temp.ToList();
            }
        }


        /// <summary>
        /// Sends the send results for many invoice details in one database call. userID,
        /// serverDateID and serverTime come from the caller rather than the context and are stamped
        /// on every row.
        /// </summary>
        public void DarokhaneVisitInvoiceDetails_Staus_Up(List<VisitInvoiceSendStatus> lstVisitInvoiceSendStatus, int userID, int serverDateID, string serverTime)
        {
            // Columns created with only a name are string-typed, so the numeric values are stored
            // as their text forms. A table-valued parameter matches columns by position, so this
            // column order must follow the server table type.
            DataTable dtInvoiceSendStatus = new DataTable();
            dtInvoiceSendStatus.Columns.AddRange(new DataColumn[9]{new DataColumn("EntityID"),
                                                                    new DataColumn("VisitInvoiceDetailID"),
                                                                    new DataColumn("ExternalSalesChannelID"),
                                                                    new DataColumn("SendUserID"),
                                                                    new DataColumn("SendDateID"),
                                                                    new DataColumn("SendTime"),
                                                                    new DataColumn("TrackingCode"),
                                                                    new DataColumn("InvoiceStatusDfnID"),
                                                                    new DataColumn("SendInfoMessage")});


            // One row is added per list item. An empty list still sends a table with zero rows,
            // and a null list throws before any connection is opened.
            foreach (VisitInvoiceSendStatus vis in lstVisitInvoiceSendStatus)
            {
                DataRow dr = dtInvoiceSendStatus.NewRow();

                dr["EntityID"] = vis.EntityID;
                dr["VisitInvoiceDetailID"] = vis.VisitInvoiceDetailID;
                dr["ExternalSalesChannelID"] = vis.ExternalSalesChannelID;
                // The same user, date and time go on every row, so a batch records a single send
                // moment.
                dr["SendUserID"] = userID;
                dr["SendDateID"] = serverDateID;
                dr["SendTime"] = serverTime;
                dr["TrackingCode"] = vis.TrackingCode;
                dr["InvoiceStatusDfnID"] = vis.InvoiceStatusDfnID;
                dr["SendInfoMessage"] = vis.SendInfoMessage;

                dtInvoiceSendStatus.Rows.Add(dr);

            }

            // Uses a different connection string from the ConnectionString the other methods use.
            // If no entry has this name, the indexer returns null and ToString throws.
            string conString = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();

            using (SqlConnection conn = new SqlConnection(conString))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand("dbo.SP_MW_DarokhaneVisitInvoiceDetails_Status_Up", conn);

                cmd.CommandType = CommandType.StoredProcedure;                
                SqlParameter parLE = cmd.Parameters.AddWithValue("@ExternalSalesChannelSendStatus", dtInvoiceSendStatus);
                // Structured sends the DataTable as a table-valued parameter, so the procedure's
                // parameter must be declared with a matching table type.
                parLE.SqlDbType = SqlDbType.Structured;

                cmd.ExecuteNonQuery();

                conn.Close();
            }
        }


        /// <summary>
        /// entityId 1 selects the Darokhane delete procedure. Any other value, such as 0 or 2,
        /// falls through to the Doctor procedure, so no invalid entity type is rejected here.
        /// </summary>
        public void DeleteDarokhaneVisitInvoice(int entityId, int entityVisitInvoiceId)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                if (entityId == 1)
                {
                    _GarratixEntities.SP_MW_DarokhaneVisitInvoice_Del(entityVisitInvoiceId, GarratixContext.Current.User.UserID);
                }
                else
                {
                    _GarratixEntities.SP_MW_DoctorVisitInvoice_Del(entityVisitInvoiceId, GarratixContext.Current.User.UserID);
                }

            }
        }



        /// <summary>
        /// Uses the same branching on entityId as DeleteDarokhaneVisitInvoice, applied to detail
        /// rows. For entityId other than 1, darokhaneVisitInvoiceDetailId is passed as a doctor
        /// detail ID.
        /// </summary>
        public void DeleteDarokhaneVisitInvoiceDetails(int entityId, int darokhaneVisitInvoiceDetailId)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {

                if (entityId == 1)
                {
                    _GarratixEntities.SP_MW_DarokhaneVisitInvoiceDetail_Del(darokhaneVisitInvoiceDetailId, GarratixContext.Current.User.UserID);
                }
                else
                {
                    _GarratixEntities.SP_MW_DoctorVisitInvoiceDetail_Del(darokhaneVisitInvoiceDetailId, GarratixContext.Current.User.UserID);
                }

            }
        }

        /// <summary>
        /// Returns only the active children of the given parent; inactive definitions are filtered
        /// out in the query.
        /// </summary>
        public List<Definition> GetDefinitionsByParentDfnID(int ParentDfnID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var temp = from d in _GarratixEntities.Definitions where d.ParentDfnID == ParentDfnID && d.IsActive == true select d;

                return temp.ToList();
            }
        }

        #region Role - Res, Object, Report

        /// <summary>
        /// ID is forwarded to the procedure, and its tree rows are returned as a flat list.
        /// </summary>
        public List<RoleObjectTree> GetRoleObjectTree(int ID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                return _GarratixEntities.SP_MW_Res_GetRoleObjectTree(ID).ToList();
            }
        }

        /// <summary>
        /// Only active role objects are returned.
        /// </summary>
        public List<RoleObject> GetAllObjectRoles()
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var temp = _GarratixEntities.RoleObjects.Where(r => r.IsActive == true);

                return temp.ToList();
            }
        }

        /// <summary>
        /// The object and report ID lists are passed as strings. The new role object's ID is
        /// returned from the RoleObjectID output parameter once the procedure completes.
        /// </summary>
        public int AddRoleObject(string Name, bool IsActive, string ObjectIDs, string ReportIDs)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int UserID = GarratixContext.Current.User.UserID;
                ObjectParameter RoleObjectID = new ObjectParameter("RoleObjectID", typeof(int));
                _GarratixEntities.SP_MW_RoleObject_Ins(Name, ObjectIDs, ReportIDs, IsActive, UserID, RoleObjectID);

                return (int)RoleObjectID.Value;
            }
        }

        /// <summary>
        /// Replaces the name, active flag and both ID lists of role object ID in one procedure
        /// call.
        /// </summary>
        public void UpdateRoleObject(int ID, string Name, bool IsActive, string ObjectIDs, string ReportIDs)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int UserID = GarratixContext.Current.User.UserID;
                _GarratixEntities.SP_MW_RoleObject_Up(ID, Name, ObjectIDs, ReportIDs, IsActive, UserID);
            }
        }

        /// <summary>
        /// Returns null when no role object has this ID and throws if more than one row matches.
        /// </summary>
        public RoleObject GetRoleObjectByID(int ID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var temp = _GarratixEntities.RoleObjects.Where(r => r.RoleObjectID == ID);

                return temp.SingleOrDefault();
            }
        }

        /// <summary>
        /// userID is the user being given the role object; the context user is passed as the one
        /// making the change.
        /// </summary>
        public void SetUserRoleObject(int userID, int roleObjectID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                int UserID = GarratixContext.Current.User.UserID;
                _GarratixEntities.SP_MW_SetUserRoleObject(userID, roleObjectID, UserID);
            }
        }

        /// <summary>
        /// Like GetRoleObjectTree, it returns the procedure's tree rows as a flat list.
        /// </summary>
        public List<RoleResourceTree> GetRoleResourceTree(int ID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                return _GarratixEntities.SP_MW_RES_GetRoleResourceTree(ID).ToList();
            }
        }

        public List<GetAnbarPubProductTree> GetAnbarPubProductTree(int ID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                return _GarratixEntities.SP_MW_GetAnbarPubProductTree(ID).ToList();
            }
        }

        /// <summary>
        /// Only active resource roles are returned.
        /// </summary>
        public List<RoleRes> GetAllResourceRoles()
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                var temp = _GarratixEntities.RoleReses.Where(r => r.IsActive == true);

                return temp.ToList();
            }
        }

        /// <summary>
        /// The twenty WhereIn strings are positional arguments, so adding or reordering a filter
        /// means changing this call and UpdateRoleResource in the same order. The new ID is
        /// returned as text from the RoleResID output parameter.
        /// </summary>
        public string CreateRoleResource(RoleRes jsonRoleRes)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter RoleResID = new ObjectParameter("RoleResID", typeof(int));
                var temp = _GarratixEntities.SP_MW_RoleRes_Ins(jsonRoleRes.Name, jsonRoleRes.IsActive, jsonRoleRes.AnbarGhesmatWhereIn, jsonRoleRes.AnbarTypeWhereIn,
                                                                   jsonRoleRes.AnbarWhereIn, jsonRoleRes.BrandWhereIn, jsonRoleRes.CompanyWhereIn,
                                                                   jsonRoleRes.DepartmentWhereIn, jsonRoleRes.FormTypeWhereIn, jsonRoleRes.FormWhereIn,
                                                                   jsonRoleRes.LocationWhereIn, jsonRoleRes.PakhshMarkazWhereIn, jsonRoleRes.PakhshWhereIn,
                                                                   jsonRoleRes.ProductGroupWhereIn, jsonRoleRes.ProductWhereIn, jsonRoleRes.PubProductTypeWhereIn,
                                                                   jsonRoleRes.PubProductWhereIn, jsonRoleRes.SazmanMarkazWhereIn, jsonRoleRes.SazmanWhereIn,
                                                                   jsonRoleRes.SkillWhereIn, jsonRoleRes.TourWhereIn, jsonRoleRes.UserWhereIn,
                                                                   GarratixContext.Current.User.UserID, RoleResID);
                return RoleResID.Value.ToString();
            }
        }

        /// <summary>
        /// The row to update is chosen by the RoleResID argument, not by anything in jsonRoleRes.
        /// The argument order matches CreateRoleResource, with the ID first and no output
        /// parameter.
        /// </summary>
        public void UpdateRoleResource(RoleRes jsonRoleRes, int RoleResID)
        {
            using (var _GarratixEntities = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter __RoleResID = new ObjectParameter("roleResID", typeof(int));

                _GarratixEntities.SP_MW_RoleRes_Up(RoleResID, jsonRoleRes.Name, jsonRoleRes.IsActive, jsonRoleRes.AnbarGhesmatWhereIn, jsonRoleRes.AnbarTypeWhereIn,
                                                                 jsonRoleRes.AnbarWhereIn, jsonRoleRes.BrandWhereIn, jsonRoleRes.CompanyWhereIn,
                                                                 jsonRoleRes.DepartmentWhereIn, jsonRoleRes.FormTypeWhereIn, jsonRoleRes.FormWhereIn,
                                                                 jsonRoleRes.LocationWhereIn, jsonRoleRes.PakhshMarkazWhereIn, jsonRoleRes.PakhshWhereIn,
                                                                 jsonRoleRes.ProductGroupWhereIn, jsonRoleRes.ProductWhereIn, jsonRoleRes.PubProductTypeWhereIn,
                                                                 jsonRoleRes.PubProductWhereIn, jsonRoleRes.SazmanMarkazWhereIn, jsonRoleRes.SazmanWhereIn,
                                                                 jsonRoleRes.SkillWhereIn, jsonRoleRes.TourWhereIn, jsonRoleRes.UserWhereIn,
                                                                 GarratixContext.Current.User.UserID);
            }
        }

        #endregion
    }
}
