/*
 * Data-access operations for the CmnService partial class cover definitions, devices, device
 * users, kardex records, file uploads and a sales spreadsheet bulk import. Most methods open a
 * fresh GarratixObjectContext on ConnectionString and run either a LINQ query or a stored
 * procedure. They materialize the results before the context is disposed. Writes and searches that
 * go through stored procedures pass the current user's id from GarratixContext.Current.User and
 * read generated ids or total counts back through ObjectParameter outputs. The import path is
 * different: bulkInsert opens its own SqlConnection and transaction, and
 * BulkCopyStagingWithExcelLink writes the file record, the staging rows and the link rows inside
 * it, so one failure rolls all of them back.
 */
using Garratix.BusinessLogic.Data;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
        /// <summary>
        /// Self-join on Definitions: d1 is the row whose Path equals path, and d is its parent
        /// through ParentDfnID. The method returns the parent, and only when the parent's ValTxt
        /// equals valTxt. It returns null when either condition fails.
        /// </summary>
        public Definition GetDefinitionByPathAndValTxt(string path, string valTxt)
        {
            using(var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from d1 in context.Definitions
                            join d in context.Definitions
                            on d1.ParentDfnID equals d.DfnID
                            where d1.Path == path && d.ValTxt == valTxt
                            select d;
                // If several children share that path and point to a matching parent, the first
                // result is returned.
                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// Path.Contains(path) also matches the node whose Path is exactly path, so the second
        /// condition drops it. For example, with path "Dfn\\X\\", the row "Dfn\\X\\A" is kept and
        /// "Dfn\\X\\" is excluded. Inactive rows are included here, unlike in
        /// GetAllVisitImportance.
        /// </summary>
        public List<Definition> GetAllVisitFrequency(string path)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in context.Definitions
                            where c.Path.Contains(path) && c.Path != path
                            orderby c.ValStr
                            select c;

                // ToList runs the query while the context is still open; enumerating a deferred
                // query after the using block disposes it would fail.
                return query.ToList();
            }
        }

        public List<GetLastVisitProductDFN> GetLastVisitProductDFNByUserID(int nemaiandeID, int DoctorID, int DarokhaneID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The stored procedure's result is materialized into a list before the context is
                // disposed.
                var query = context.SP_MW_GetLastVisitProductDFN(nemaiandeID, DoctorID, DarokhaneID);

                return query.ToList();
            }
        }

        public List<Definition> GetAllVisitImportance(string path)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Same descendant filter as GetAllVisitFrequency, but only active rows are kept
                // and no order is applied, so row order is left to the database.
                var query = from c in context.Definitions
                            where c.Path.Contains(path) && c.Path != path && c.IsActive
                            select c;

                return query.ToList();
            }
        }

        public Definition GetVisitImportancebyDFNID(int VisitImportanceDfnID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in context.Definitions
                            where c.DfnID == VisitImportanceDfnID
                            select c;

                // SingleOrDefault returns null when no row matches and throws if more than one row
                // shares the id.
                return query.SingleOrDefault();
            }
        }

        public List<Definition> GetAllProductStatusInfoDoctor()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The first ordering key is the Description == null test, and false sorts before
                // true. Rows with a description therefore come first in alphabetical order, and
                // rows with a null description come last.
                var query = from c in context.Definitions
                            where c.Path.Contains("Dfn\\ProductStatus_Doctor\\") && c.IsActive
                            orderby c.Description == null, c.Description
                            select c;

                return query.ToList();
            }
        }

        public List<Definition> GetAllProductStatusInfoDarokhane()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Same ordering rule as the doctor variant, filtered on the Darokhane path segment
                // instead.
                var query = from c in context.Definitions
                            where c.Path.Contains("Dfn\\ProductStatus_Darokhane\\") && c.IsActive
                            orderby c.Description == null, c.Description
                            select c;

                return query.ToList();
            }
        }

        public ScriptAction GetScriptActionByName(string name)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Exact name match; null when no action has that name.
                var query = from c in context.ScriptActions
                            where c.Name == name
                            select c;
                return query.FirstOrDefault();
            }
        }

        public List<FilePath> GetAllFilePaths()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Returns every FilePath row, with no filter or ordering.
                var query = from f in context.FilePaths
                            select f;

                return query.ToList();
            }
        }

        public Doctors.DoctorVisitFrequencyCalc CheckDoctorVisitFrequencyCalc()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Takes the first row of the table in no defined order, or null when the table is
                // empty.
                var query = from c in context.DoctorVisitFrequencyCalcs
                            select c;

                return query.FirstOrDefault();
            }
        }

        public Darokhanes.DarokhaneVisitFrequencyCalc CheckDarokhaneVisitFrequencyCalc()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Same pattern as the doctor check: first row, or null on an empty table.
                var query = from c in context.DarokhaneVisitFrequencyCalcs
                            select c;

                return query.FirstOrDefault();
            }
        }

        public string InsertDevice(Doctors.Device device)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure writes the new device id into this output parameter, which is read
                // only after the call returns.
                System.Data.Objects.ObjectParameter op1 = new System.Data.Objects.ObjectParameter("DeviceID", typeof(int));
                // The current user's id is passed as the acting user alongside the device fields.
                context.SP_MW_Device_Ins(device.Name, device.PhoneNumber, device.SerialNumber, device.IsActive, device.Description, GarratixContext.Current.User.UserID, op1);
                return op1.Value.ToString();
            }
        }

        public Doctors.DeviceUser GetUserByDeviceId(int deviceID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // SingleOrDefault returns null when no user is linked to the device and throws if
                // more than one link row exists.
                var query = from du in context.DeviceUsers
                            where du.DeviceID == deviceID
                            select du;

                return query.SingleOrDefault();
            }
        }

        public List<Profile.User> GetUserByDepartmentId(int departmentId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from du in context.Users
                            where du.DepartmentID == departmentId
                            select du;

                return query.ToList();
            }
        }

        public List<Tours.UserDepWorkDay> GetUserWorkDayByDepartmentId(string UserDepIDs)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // UserDepIDs is handed to the procedure as a single unchanged string.
                var query = context.SP_MW_GetUserWorkDay(UserDepIDs);

                return query.ToList();
            }
        }

        public string InsertUserGetInfoHistory(BusinessLogic.Profile.DeviceUserGetInfoHistory deviceUserGetInfoHistory)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The entity is attached and saved in one step; any SaveChanges failure propagates
                // to the caller, and on success the return is always an empty string.
                context.DeviceUserGetInfoHistories.AddObject(deviceUserGetInfoHistory);
                context.SaveChanges();
            }
            return "";
        }

        public string UpdateDevice(Doctors.Device _device)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter op1 = new System.Data.Objects.ObjectParameter("ID", typeof(int));
                // The existing device is loaded first, and its DeviceID is combined with the new
                // field values from _device for the update procedure.
                var query = from d in context.Devices
                            where d.DeviceID == _device.DeviceID
                            select d;
                var device = query.SingleOrDefault();
                context.SP_MW_Device_Up(device.DeviceID, _device.Name, _device.PhoneNumber, _device.SerialNumber, _device.IsActive, _device.Description, GarratixContext.Current.User.UserID, op1);
                // The procedure's "ID" output is returned as a string.
                return op1.Value.ToString();
            }
        }

        public Common.PagedList<Doctors.DeviceSearch> SearchDevice(string Name, string SerialNumber, string PhoneNumber, string Description, int IsActive, int HasUser, string NemaiandeIDs, int startIndex, int RecordNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter op1 = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // Arguments go in the procedure's own order: PhoneNumber, SerialNumber and Name
                // here differ from this method's parameter order.
                var result = context.SP_MW_Device_Search(PhoneNumber, SerialNumber,  Name, Description, IsActive, GarratixContext.Current.User.UserID, startIndex, HasUser, NemaiandeIDs, RecordNum, op1);
                // The result list is built before op1.Value is read. Stored-procedure output
                // values are filled only after the result set has been consumed, and left-to-right
                // argument evaluation guarantees that ordering.
                Common.PagedList<Doctors.DeviceSearch> devicepg = new Common.PagedList<Doctors.DeviceSearch>(result.ToList(), startIndex, RecordNum, (int)op1.Value);
                return devicepg;
            }
        }

        public Doctors.Device GetDeviceById(int deviceId)
        {
            // An id of 0 short-circuits to null without opening a context.
            if (deviceId == 0)
                return null;
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in context.Devices
                            where c.DeviceID == deviceId
                            select c;

                var result = query.FirstOrDefault();
                return result;
            }
        }

        public string DeviceUserIns(int userId, int deviceId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter op1 = new System.Data.Objects.ObjectParameter("DeviceUserID", typeof(int));
                // Links the user to the device, records the acting user, and returns the new
                // DeviceUserID from the output parameter.
                context.SP_MW_DeviceUser_Ins(userId, deviceId, GarratixContext.Current.User.UserID, op1);
                return op1.Value.ToString();
            }
        }

        public void DeviceDel(int deviceId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Delete goes through the procedure with the acting user's id; nothing is
                // returned.
                context.SP_MW_Device_Del(deviceId, GarratixContext.Current.User.UserID);
            }
        }

        public void DeviceAppIns(Doctors.DeviceApp deviceApp)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {

                // Added and saved within the same context.
                context.DeviceApps.AddObject(deviceApp);
                context.SaveChanges();
            }
        }


        public List<Doctors.DeviceApp> GetAllDeviceApp(string token)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Returns every DeviceApp row, with no filter applied.
                var query = from c in context.DeviceApps
                            select c;


                var result = query.ToList();
                return result;
            }
        }
        public Common.PagedList<Kardex_Search> KardexSearch(string CodeNoeForm, int DorehMalyID, int ShomarehFormID, int TarikhFormAz, int TarikhFormTa, int PakhshID, int PakhshMarkazID, int AnbarID, int AnbarGhesmatID, int TourID, string TahvilGirandehID, int StartIndex, int RecordNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter op1 = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // A zero date bound is sent as -1, while any other value passes unchanged; for
                // example, TarikhFormAz 0 becomes -1 and 5 stays 5. The TotalCount output is read
                // only after the list is built, as in SearchDevice.
                var query = context.SP_MW_Kardex_Search(CodeNoeForm, DorehMalyID, ShomarehFormID, (TarikhFormAz == 0 ? -1 : TarikhFormAz), (TarikhFormTa == 0 ? -1 : TarikhFormTa), PakhshID, PakhshMarkazID, AnbarID, AnbarGhesmatID, TourID, TahvilGirandehID, StartIndex, RecordNum, op1);
                Common.PagedList<Kardex_Search> devicepg = new Common.PagedList<Kardex_Search>(query.ToList(), StartIndex, RecordNum, (int)op1.Value);
                return devicepg;
            }
        }

        public void DeleteKardexPubProductByKardexID(int kardexID, int pubProductID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure takes pubProductID before kardexID, the reverse of this method's
                // parameter order.
                var query = context.SP_MW_Kardex_PubProduct_Del(pubProductID, kardexID, GarratixContext.Current.User.UserID);

            }
        }
        public void DeleteKardexByKardexID(int kardexID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Deletes the kardex through the procedure, passing the acting user's id.
                var query = context.SP_MW_Kardex_Del(kardexID, GarratixContext.Current.User.UserID);

            }
        }

        public Common.PagedList<Kardex_Detail_Search> GetKardexDetailByKardexID(int KardexID, int StartIndex, int RecordNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter op1 = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // Paging is done by the procedure; StartIndex and RecordNum pass through, and
                // TotalCount comes back as output.
                var query = context.SP_MW_Kardex_Detail_Search(KardexID, StartIndex, RecordNum, op1);
                // The list is materialized before the TotalCount output is read.
                Common.PagedList<Kardex_Detail_Search> devicepg = new Common.PagedList<Kardex_Detail_Search>(query.ToList(), StartIndex, RecordNum, (int)op1.Value);
                return devicepg;
            }
        }
        /// <summary>
        /// Saves the upload under /FileToImport/ as "{userId}_{code}.xlsx" and returns that virtual
        /// path; for example, user 7 with code "abc" gives "/FileToImport/7_abc.xlsx". The
        /// extension is fixed whatever the uploaded file's type.
        /// </summary>
        public string UploadFile(System.Web.HttpPostedFileBase file, string code, string filepath = null)
        {
            if (file != null)
            {
                if (!string.IsNullOrEmpty(filepath))
                {
                    filepath = filepath.TrimStart().TrimEnd();
                    while (filepath.StartsWith("  "))
                    {
                        filepath = filepath.Remove(0, 1);
                    }
                    while (filepath.EndsWith("  "))
                    {
                        filepath = filepath.Remove(filepath.Length - 2, 1);
                    }
                }
                // The folder is created on demand, so SaveAs has an existing directory to write
                // into.
                var directory = new System.IO.DirectoryInfo(System.Web.HttpContext.Current.Server.MapPath("/FileToImport/"));
                if (!directory.Exists) { System.IO.Directory.CreateDirectory(directory.FullName); }
            }
            // The path is built even when file is null, so callers get the expected location
            // without anything being saved.
            string path = "/FileToImport/" + GarratixContext.Current.User.UserID.ToString() + "_" + code + ".xlsx";
            if (file != null)
                file.SaveAs(System.Web.HttpContext.Current.Server.MapPath(path));
            return path;
        }

        public List<string> GetColumn(string tableName)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The table name is sent as a parameter rather than spliced into the SQL text.
                object[] para = new object[] { new SqlParameter("@tableName", tableName) };
                // OBJECT_ID yields NULL for an unknown name, so a missing table returns an empty
                // list rather than an error.
                var query = context.ExecuteStoreQuery<string>("SELECT name FROM sys.columns WHERE object_id = OBJECT_ID(@tableName)", para).ToList();
                return query;
            }
        }

        public ForoshBulkInsertResult bulkInsert(DataTable table, int pakhshID, int foroshTypeID, int foroshDailyDateID, string productPriceTypeID,
            ExcelImportFileInfo excelFileInfo)
        {
            var result = new ForoshBulkInsertResult();
            // foroshTypeID 149 selects the daily staging table, and any other value selects the
            // general one. The table and its identity column must be chosen as a matching pair.
            string stagingTable = foroshTypeID == 149
                ? "dbo.Tbl_ForoshDailyImportStaging"
                : "dbo.Tbl_ForoshImportStaging";
            string stagingIdColumn = foroshTypeID == 149 ? "ForoshDailyImportStagingID" : "ForoshImportStagingID";
            // The import uses a raw ADO.NET connection from the "TELLEVELConnectionString"
            // configuration entry, not the context's ConnectionString.
            var connectionString =
     ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                // The file record, the staging rows and the link rows all share this transaction,
                // so they commit or roll back together.
                using (SqlTransaction tran = connection.BeginTransaction())
                {
                    try
                    {
                        BulkCopyStagingWithExcelLink(connection, tran, table, stagingTable, stagingIdColumn, foroshTypeID, excelFileInfo, result);

                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        // A failing rollback is swallowed so that the original exception's message
                        // is the one reported.
                        try { tran.Rollback(); } catch { }

                        // The id is reset because the file record it pointed to was rolled back.
                        result.ExcelImportFileID = 0;
                        result.Errors.Add(new ForoshImport_Errors { ErrorMessage = ex.Message });
                    }
                }
            }

            return result;
        }
        private static void BulkCopyStagingWithExcelLink(SqlConnection connection, SqlTransaction tran, DataTable table,
    string stagingTable, string stagingIdColumn, int foroshTypeID, ExcelImportFileInfo excelFileInfo, ForoshBulkInsertResult result)
        {
            // InsertExcelImportFile runs inside the transaction, and its id is stored on the
            // result before any rows are copied.
            int excelFileId = InsertExcelImportFile(connection, tran, excelFileInfo, foroshTypeID);
            result.ExcelImportFileID = excelFileId;

            // The highest identity value before the copy marks the boundary: rows above it are
            // read back as this batch. For example, with a prior maximum of 1000 and 3 rows, ids
            // 1001 to 1003 are expected.
            int maxIdBefore = 0;
            using (var cmd = new SqlCommand("SELECT ISNULL(MAX(" + stagingIdColumn + "), 0) FROM " + stagingTable, connection, tran))
            {
                maxIdBefore = Convert.ToInt32(cmd.ExecuteScalar());
            }

            using (SqlBulkCopy copy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, tran))
            {
                copy.DestinationTableName = stagingTable;
                // Timeout is in seconds: 600 allows ten minutes for large sheets.
                copy.BulkCopyTimeout = 600;

                foreach (DataColumn col in table.Columns)
                {
                    // These three columns are not copied to staging: the id column is generated by
                    // the server, and ExcelRecordNumber goes into the link table instead.
                    if (col.ColumnName == stagingIdColumn
                        || col.ColumnName == "InsertDateID"
                        || col.ColumnName == "ExcelRecordNumber") continue;

                    // Mapping is by name, so every other DataTable column name must match a
                    // staging column exactly.
                    copy.ColumnMappings.Add(col.ColumnName, col.ColumnName);
                }

                copy.WriteToServer(table);
            }

            var insertedIds = new List<int>();
            using (var cmd = new SqlCommand(
                "SELECT " + stagingIdColumn + " FROM " + stagingTable + " WHERE " + stagingIdColumn + " > @MaxId ORDER BY " + stagingIdColumn,
                connection, tran))
            {
                cmd.Parameters.AddWithValue("@MaxId", maxIdBefore);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        insertedIds.Add(reader.GetInt32(0));
                }
            }

            // A count mismatch means ids cannot be paired with rows. The throw sends control to
            // bulkInsert's catch, which rolls everything back.
            if (insertedIds.Count != table.Rows.Count)
                throw new InvalidOperationException("تعداد ردیف\u200Cهای استیجینگ با ردیف\u200Cهای فایل اکسل یکسان نیست.");


            var linkTable = new DataTable();
            linkTable.Columns.Add("ExcelImportFileID", typeof(int));
            // The link column keeps this name whichever staging table supplied the ids.
            linkTable.Columns.Add("ForoshImportStagingID", typeof(int));
            linkTable.Columns.Add("ExcelRecordNumber", typeof(int));

            // Pairs the i-th DataTable row with the i-th ascending new id, which relies on the
            // bulk copy inserting rows in DataTable order.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                var row = linkTable.NewRow();
                row["ExcelImportFileID"] = excelFileId;
                row["ForoshImportStagingID"] = insertedIds[i];

                // ExcelRecordNumber is optional: a missing column or a null value is written as
                // DBNull.
                if (table.Columns.Contains("ExcelRecordNumber")
                    && table.Rows[i]["ExcelRecordNumber"] != DBNull.Value
                    && table.Rows[i]["ExcelRecordNumber"] != null)
                    row["ExcelRecordNumber"] = table.Rows[i]["ExcelRecordNumber"];
                else
                    row["ExcelRecordNumber"] = DBNull.Value;

                linkTable.Rows.Add(row);
            }

            // Link rows are bulk-copied in the same transaction as the staging rows they
            // reference.
            using (SqlBulkCopy linkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, tran))
            {
                linkCopy.DestinationTableName = "dbo.Tbl_ExcelImportFileStaging";
                linkCopy.BulkCopyTimeout = 600;

                linkCopy.ColumnMappings.Add("ExcelImportFileID", "ExcelImportFileID");
                linkCopy.ColumnMappings.Add("ForoshImportStagingID", "ForoshImportStagingID");
                linkCopy.ColumnMappings.Add("ExcelRecordNumber", "ExcelRecordNumber");

                linkCopy.WriteToServer(linkTable);
            }
        }
    }
}
