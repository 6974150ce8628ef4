/*
 * Imports sales data from spreadsheet uploads and manages how spreadsheet columns map to database
 * columns for each distribution centre (PakhshID). An upload's header row is written by
 * InsertExcelImportFile inside the caller's transaction, and its returned ID links staged rows
 * through Tbl_ExcelImportFileStaging. FinalImportForosh later uses that ID to find the staged
 * dates and run the import procedure, and CancelExcelForoshImport uses it to remove everything
 * staged. The current user from GarratixContext is stamped on headers, scopes cancellation and
 * names per-user tables. Separately, bulkInsert_HamkaranKardex replaces a kardex table in a second
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using Garratix.BusinessLogic.Data;
using System.Data.Objects;
using System.Configuration;
using Garratix.BusinessLogic.Foroshes;
using System.IO;
using System.Globalization;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
		/// <summary>
		/// Runs on the caller's connection and transaction, so the header is rolled back with the
		/// rest of the upload. It returns the new identity via SCOPE_IDENTITY. With a null info,
		/// FileName becomes "unknown" and every other client field is stored as NULL. InsertDateID
		/// is computed on the server from GETDATE(), not taken from the client.
		/// </summary>
		private static int InsertExcelImportFile(SqlConnection connection, SqlTransaction tran, ExcelImportFileInfo info, int foroshTypeID)
		{
			using (SqlCommand cmd = new SqlCommand(@"
INSERT INTO dbo.Tbl_ExcelImportFile
(FileName, ClientIP, WindowsUserName, ClientDate, FileModifiedDate, InsertDateID, InsertUserID, ForoshTypeID)
VALUES
(@FileName, @ClientIP, @WindowsUserName, @ClientDate, @FileModifiedDate, dbo.ufn_GetShamsiDateID(GETDATE()), @InsertUserID, @ForoshTypeID);
SELECT CAST(SCOPE_IDENTITY() AS INT);", connection, tran))
			{
				cmd.Parameters.AddWithValue("@FileName", info != null && !string.IsNullOrWhiteSpace(info.FileName) ? info.FileName : "unknown");
				cmd.Parameters.AddWithValue("@ClientIP", DbNullIfEmpty(info != null ? info.ClientIP : null));
				cmd.Parameters.AddWithValue("@WindowsUserName", DbNullIfEmpty(info != null ? info.WindowsUserName : null));
				cmd.Parameters.AddWithValue("@ClientDate", info != null && info.ClientDate.HasValue ? (object)info.ClientDate.Value : DBNull.Value);
				cmd.Parameters.AddWithValue("@FileModifiedDate", info != null && info.FileModifiedDate.HasValue ? (object)info.FileModifiedDate.Value : DBNull.Value);
				cmd.Parameters.AddWithValue("@InsertUserID", GarratixContext.Current.User.UserID);
				cmd.Parameters.AddWithValue("@ForoshTypeID", foroshTypeID);

				return Convert.ToInt32(cmd.ExecuteScalar());
			}
		}

		/// <summary>
		/// Null, empty or whitespace-only text becomes DBNull. A null value passed to AddWithValue
		/// would leave the parameter unsent rather than sending SQL NULL.
		/// </summary>
		private static object DbNullIfEmpty(string value)
		{
			return string.IsNullOrWhiteSpace(value) ? DBNull.Value : (object)value;
		}

        /// <summary>
        /// Replaces the whole Tbl_Kardex_Hamkaran table on the TELLEVELConnectionString database.
        /// The DataTable's columns must line up with the destination table, because SqlBulkCopy
        /// maps columns by position by default. Returns null on success, or a one-item error list
        /// on failure.
        /// </summary>
        public List<ForoshImport_Errors> bulkInsert_HamkaranKardex(System.Data.DataTable table)
        {
            List<ForoshImport_Errors> Errors = new List<ForoshImport_Errors>();
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {
                string HamkaranKardexConnection = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
                

                using (SqlConnection sqlCon = new SqlConnection(HamkaranKardexConnection))
                {
                    sqlCon.Open();
                    using (SqlTransaction tran = sqlCon.BeginTransaction())
                    {
                        // The delete and the bulk copy share one transaction. If the copy fails,
                        // the early return disposes the uncommitted transaction, which rolls back,
                        // so the old rows come back.
                        using (SqlCommand cmd = new SqlCommand("Delete From Tbl_Kardex_Hamkaran", sqlCon, tran))
                        {
                            cmd.ExecuteNonQuery();
                        }
                        using (SqlBulkCopy bulkcopy = new SqlBulkCopy(sqlCon, SqlBulkCopyOptions.Default, tran))
                        {
                            try
                            {
                                bulkcopy.DestinationTableName = "Tbl_Kardex_Hamkaran";
                                bulkcopy.WriteToServer(table);
                            }
                            catch (Exception ex)
                            {
                                ForoshImport_Errors error = new ForoshImport_Errors();
                                error.ErrorMessage = ex.Message;
                                Errors.Add(error);
                                return Errors;
                            }
                        }
                        tran.Commit();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns one entry per line of the file, in file order. If opening or reading throws, the
        /// lines read so far are returned, which is an empty list when the file cannot be opened.
        /// </summary>
        public List<string> readFromFile(string filename)
        {
            List<string> uniqueProductCodes = new List<string>();
            try
            {
                using (StreamReader sr = new StreamReader(filename))
                {
                    while (sr.Peek() >= 0)
                    {
                        uniqueProductCodes.Add(sr.ReadLine());
                    }
                }
            }
            catch (Exception)
            {
            }

            return uniqueProductCodes;
        }

        /// <summary>
        /// A row counts as empty when every cell's text is "". DBNull.ToString() gives "", so NULL
        /// cells count as empty, while a cell holding only a space makes the row non-empty.
        /// </summary>
        public bool AreRowEmpty(DataRow dr)
        {
            if (dr == null)
                return true;
            foreach(object o in dr.ItemArray)
            {
                if (o.ToString() != "")
                {
                    return false;
                }
            }
            return true;
        }

        public bool AreColumnEmpty(DataColumn dr)
        {
            if (dr == null)
                return true;
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Every row is turned into a ForoshImport, and all of them are saved with a single
        /// SaveChanges.
        /// </summary>
        public List<Forosh> ConvertDataTable(DataTable tbl)
        {
            List<Forosh> Result = new List<Forosh>();
            // Only Address, Name, Region and ShomarehFaktor are optional, checked with
            // Columns.Contains. Every other column must exist, or the DataRow indexer throws.
            // DBNull becomes "" or 0. Fees are read as Int64 and counts as Int32, so a cell
            // holding "12" gives 12, and non-numeric text throws a FormatException.
            List<ForoshImport> foroshesImport = tbl.AsEnumerable().Select(x => new ForoshImport
            {
                Address = (x.Table.Columns.Contains("Address") == true) ? (x["Address"] is DBNull ? "" : Convert.ToString(x["Address"])) : "",
                BargashtFee = x["BargashtFee"] is DBNull ? 0 : Convert.ToInt64(x["BargashtFee"]),
                BargashtNum = x["BargashtNum"] is DBNull ? 0 : Convert.ToInt32(x["BargashtNum"]),
                Code = x["Code"] is DBNull ? "" : Convert.ToString(x["Code"]),
                ForoshDateP = x["ForoshDateP"] is DBNull ? "" : Convert.ToString(x["ForoshDateP"]),
                ForoshFee = x["ForoshFee"] is DBNull ? 0 : Convert.ToInt64(x["ForoshFee"]),
                ForoshNum = x["ForoshNum"] is DBNull ? 0 : Convert.ToInt32(x["ForoshNum"]),
                KhalesNum = x["KhalesNum"] is DBNull ? 0 : Convert.ToInt32(x["KhalesNum"]),
                KhalesFee = x["KhalesFee"] is DBNull ? 0 : Convert.ToInt64(x["KhalesFee"]),
                Name = (x.Table.Columns.Contains("Name") == true) ? (x["Name"] is DBNull ? "" : Convert.ToString(x["Name"])) : "",
                PakhshMarkazName = x["PakhshMarkazName"] is DBNull ? "" : Convert.ToString(x["PakhshMarkazName"]),
                ProductCode = x["ProductCode"] is DBNull ? "" : Convert.ToString(x["ProductCode"]),
                Region = (x.Table.Columns.Contains("Region") == true) ? (x["Region"] is DBNull ? "" : Convert.ToString(x["Region"])) : "",
                ShomarehFaktor = (x.Table.Columns.Contains("ShomarehFaktor") == true) ? (x["ShomarehFaktor"] is DBNull ? "" : Convert.ToString(x["ShomarehFaktor"])) : ""
            }).ToList();

            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {
                foreach (ForoshImport frsh in foroshesImport)
                {
                    db.ForoshImports.AddObject(frsh);
                }
                db.SaveChanges();
            }

            return Result;
        }

        public Forosh ConvertRowToMyObject(DataRow row)
        {
            Forosh Result = new Forosh();

            return Result;
        }

        /// <summary>
        /// Returns the SQL column mapped to one spreadsheet column for a centre. SingleOrDefault
        /// gives null when there is no mapping and throws when there are two or more.
        /// </summary>
        public string GetMappedColumn(string ExcelColumn, int PakhshID)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {
                var recs = (from m in db.ForoshMappingColumnses
                            where m.ExcelColumn == ExcelColumn && m.PakhshID == PakhshID
                            select m.SQLColumn);
                return recs.SingleOrDefault();
            }
        }

        /// <summary>
        /// mapStr is passed unchanged to the stored procedure together with the current user ID.
        /// Its format is whatever SP_MW_ForoshMappingColumns_Ins parses.
        /// </summary>
        public void ForoshMappingColumnsIns(string mapStr)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {
                db.SP_MW_ForoshMappingColumns_Ins(GarratixContext.Current.User.UserID, mapStr);
            }
        }

        /// <summary>
        /// ToList runs the query before the context is disposed, so the entities returned can be
        /// used after the using block ends.
        /// </summary>
        public List<ForoshMappingColumns> fetchMappedCol(int PakhshID)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {
                var recs = from m in db.ForoshMappingColumnses
                            where m.PakhshID == PakhshID
                            select m;
                return recs.ToList();
            }
        }

        /// <summary>
        /// Finds the mandatory fields (definitions under foroshType with ValNum == 1) that have no
        /// column mapping for this centre. The result is null when the counts show everything is
        /// mapped, and also when any exception occurs.
        /// </summary>
        public List<Definition> GetEjbariFiled(int PakhshID, int foroshType)
        {
            try
            {
                using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
                {
                    // Definitions that are mandatory and also have a mapping row for this centre.
                    var dfns = from d in db.Definitions
                               join fc in db.ForoshMappingColumnses on d.EName equals fc.SQLColumn
                               where d.ParentDfnID == foroshType &&
                                   fc.PakhshID == PakhshID && d.ValNum == 1
                               select d;


                    // Every mandatory definition for this sales type, whether mapped or not.
                    var ExtraCols = from d in db.Definitions
                                    where d.ParentDfnID == foroshType &&
                                        d.ValNum == 1
                                    select d;

                    var ext = ExtraCols.ToList();
                    var dffs = dfns.ToList();

                    // Equal counts mean every mandatory field is mapped. For example, 5 mandatory
                    // fields with 5 matched gives null, while 5 against 4 goes on to return the
                    // one missing definition.
                    if (ext.Count() == dffs.Count())
                        return null;

                    return ExtraCols.ToList().Except(dfns).ToList();
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the centre's mapping rows, materialised before the context closes.
        /// </summary>
        public List<ForoshMappingColumns> GetForoshMappingColumnsColName(int pakhshID)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {
                var recs = from m in db.ForoshMappingColumnses
                           where m.PakhshID == pakhshID
                           select m;

                return recs.ToList();
            }
        }

		/// <summary>
		/// Runs the final import for one uploaded file and returns only the errors raised by this
		/// run. Type 148 uses the regular staging table and procedure. Any other type uses the
		/// daily ones, whose queries match file headers of type 149.
		/// </summary>
		public List<ForoshImport_Errors> FinalImportForosh(int foroshTypeID, int pakhshID, int salesType, int foroshDailyDateID, int ProductPriceTypeID, int ChkPriceType, int excelImportFileID)
		{
			List<ForoshImport_Errors> FinalErrors = new List<ForoshImport_Errors>();
			using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
			{
				int userId = GarratixContext.Current.User.UserID;

				if (foroshTypeID == 148)
				{
					// The staged dates for this file are found through the file-to-staging link
					// rows, so only rows from this upload are counted.
					List<int> dateIdList = db.ExecuteStoreQuery<int>(@"
SELECT DISTINCT S.ForoshDateP
FROM dbo.Tbl_ForoshImportStaging S
INNER JOIN dbo.Tbl_ExcelImportFileStaging X ON X.ForoshImportStagingID = S.ForoshImportStagingID
INNER JOIN dbo.Tbl_ExcelImportFile F ON F.ExcelImportFileID = X.ExcelImportFileID AND F.ForoshTypeID = 148
WHERE X.ExcelImportFileID = @ExcelImportFileID",
						new SqlParameter("@ExcelImportFileID", excelImportFileID)).ToList();

					// The highest error ID is taken before the procedure runs. Afterwards, only
					// errors with a larger ID are read back. If the table is empty, ISNULL makes
					// the value 0.
					int maxErrorId = db.ExecuteStoreQuery<int>(
						"SELECT ISNULL(MAX(ForoshImportErrorID), 0) FROM dbo.Tbl_ForoshImportError").First();

					// The dates go to the procedure as one comma-separated list. For example,
					// dates 101 and 102 become "101,102", and no dates become "".
					string dateIdsCsv = string.Join(",", dateIdList);
					db.ExecuteStoreCommand("EXEC SP_MW_ForoshImport @PakhshID, @DateIDs, @ImportTypeID, @UserID",
						new SqlParameter("@PakhshID", pakhshID),
						new SqlParameter("@DateIDs", dateIdsCsv ?? ""),
						new SqlParameter("@ImportTypeID", 2),
						new SqlParameter("@UserID", userId));

					// NULLIF turns an empty code into NULL, so the concatenation gives NULL and
					// ISNULL leaves nothing. For example, message "M" with ProductCode "P1" and an
					// empty PakhshMarkazName gives "M — P1". DISTINCT merges repeated messages,
					// and ID is fixed at 0.
					FinalErrors = db.ExecuteStoreQuery<ForoshImport_Errors>(@"
SELECT DISTINCT
	E.ErrorMessage
	+ ISNULL(N' — ' + NULLIF(E.ProductCode, N''), N'')
	+ ISNULL(N' — ' + NULLIF(E.PakhshMarkazName, N''), N'') AS ErrorMessage
	,CAST(0 AS INT) AS ID
FROM dbo.Tbl_ForoshImportError E
WHERE E.ForoshImportErrorID > @MaxErrorID
  AND E.PakhshID = @PakhshID
  AND E.ImportType = N'فایل اکسل'",
						new SqlParameter("@MaxErrorID", maxErrorId),
						new SqlParameter("@PakhshID", pakhshID)).ToList();
				}
				else
				{
					List<int> foroshDailyDateIdList = db.ExecuteStoreQuery<int>(@"
SELECT DISTINCT S.PakhshMojodiDateID
FROM dbo.Tbl_ForoshDailyImportStaging S
INNER JOIN dbo.Tbl_ExcelImportFileStaging X ON X.ForoshImportStagingID = S.ForoshDailyImportStagingID
INNER JOIN dbo.Tbl_ExcelImportFile F ON F.ExcelImportFileID = X.ExcelImportFileID AND F.ForoshTypeID = 149
WHERE X.ExcelImportFileID = @ExcelImportFileID",
						new SqlParameter("@ExcelImportFileID", excelImportFileID)).ToList();

					// If the file has no staged dates, the caller's date ID is used instead, but
					// only when it is positive.
					if (foroshDailyDateIdList.Count == 0 && foroshDailyDateID > 0)
						foroshDailyDateIdList.Add(foroshDailyDateID);

					int maxErrorId = db.ExecuteStoreQuery<int>(
						"SELECT ISNULL(MAX(ForoshDailyImportErrorID), 0) FROM dbo.Tbl_ForoshDailyImportError").First();

					string dateIdsCsv = string.Join(",", foroshDailyDateIdList);
					db.ExecuteStoreCommand("EXEC SP_MW_ForoshDailyImport @PakhshID, @DateIDs, @ImportTypeID, @UserID",
						new SqlParameter("@PakhshID", pakhshID),
						new SqlParameter("@DateIDs", dateIdsCsv ?? ""),
						new SqlParameter("@ImportTypeID", 2),
						new SqlParameter("@UserID", userId));

					FinalErrors = db.ExecuteStoreQuery<ForoshImport_Errors>(@"
SELECT DISTINCT
	E.ErrorMessage
	+ ISNULL(N' — ' + NULLIF(E.ProductCode, N''), N'')
	+ ISNULL(N' — ' + NULLIF(E.PakhshMarkazName, N''), N'') AS ErrorMessage
	,CAST(0 AS INT) AS ID
FROM dbo.Tbl_ForoshDailyImportError E
WHERE E.ForoshDailyImportErrorID > @MaxErrorID
  AND E.PakhshID = @PakhshID
  AND E.MojodiType = N'فایل اکسل'",
						new SqlParameter("@MaxErrorID", maxErrorId),
						new SqlParameter("@PakhshID", pakhshID)).ToList();
				}
			}

			return FinalErrors;
		}

		/// <summary>
		/// Undoes an upload that has not been finalised, but only if the current user inserted the
		/// file's header. For another user's file, nothing matches, so nothing is deleted.
		/// </summary>
		public void CancelExcelForoshImport(int excelImportFileID)
		{
			using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
			{
				// The staging IDs are copied into #Ids before the link rows are deleted, because
				// after that delete there would be no way left to find the staged rows. The type
				// read first decides which staging table to clear. A NULL type, when no header is
				// found, takes the ELSE branch with an empty #Ids.
				db.ExecuteStoreCommand(@"
DECLARE @ForoshTypeID INT
SELECT TOP 1 @ForoshTypeID = F.ForoshTypeID
FROM dbo.Tbl_ExcelImportFile F
WHERE F.ExcelImportFileID = @ExcelImportFileID AND F.InsertUserID = @UserID

SELECT ForoshImportStagingID INTO #Ids
FROM dbo.Tbl_ExcelImportFileStaging X
INNER JOIN dbo.Tbl_ExcelImportFile F ON F.ExcelImportFileID = X.ExcelImportFileID
WHERE X.ExcelImportFileID = @ExcelImportFileID AND F.InsertUserID = @UserID

DELETE X
FROM dbo.Tbl_ExcelImportFileStaging X
INNER JOIN dbo.Tbl_ExcelImportFile F ON F.ExcelImportFileID = X.ExcelImportFileID
WHERE X.ExcelImportFileID = @ExcelImportFileID AND F.InsertUserID = @UserID

IF @ForoshTypeID = 149
	DELETE S
	FROM dbo.Tbl_ForoshDailyImportStaging S
	INNER JOIN #Ids I ON I.ForoshImportStagingID = S.ForoshDailyImportStagingID
ELSE
	DELETE S
	FROM dbo.Tbl_ForoshImportStaging S
	INNER JOIN #Ids I ON I.ForoshImportStagingID = S.ForoshImportStagingID

DELETE FROM dbo.Tbl_ExcelImportFile
WHERE ExcelImportFileID = @ExcelImportFileID AND InsertUserID = @UserID

DROP TABLE #Ids",
					new SqlParameter("@ExcelImportFileID", excelImportFileID),
					new SqlParameter("@UserID", GarratixContext.Current.User.UserID));
			}
		}

        /// <summary>
        /// Runs the named preparation procedure for a centre and a date list. Nothing runs when
        /// ForoshImportDateIds.ShouldSkip rejects the list.
        /// </summary>
        private static void ExecuteForoshImportStagingPrepare(Data.GarratixObjectContext db, string procedureName,
            int pakhshID, string dateIDs)
        {
            if (ForoshImportDateIds.ShouldSkip(dateIDs)) return;
            db.ExecuteStoreCommand(
                "EXEC " + procedureName + " @PakhshID, @DateIDs",
                new SqlParameter("@PakhshID", pakhshID),
                new SqlParameter("@DateIDs", dateIDs));
        }

        /// <summary>
        /// Reads the distinct ForoshDateP values from the current user's own import table and
        /// returns them through ForoshImportDateIds.ToCsv. It returns an empty string when that
        /// table does not exist.
        /// </summary>
        private string GetDistinctDateIdsFromUserImportTable(Data.GarratixObjectContext db, string tablePrefix)
        {
            // The table name is the prefix plus the user ID formatted with the invariant culture,
            // so a prefix "T_" and user 42 give "T_42".
            string tableName = tablePrefix + GarratixContext.Current.User.UserID.ToString(CultureInfo.InvariantCulture);
            // Doubling "]" keeps the name inside a single bracketed identifier when it is placed
            // in the SQL text, for example "dbo.[T_42]".
            string quotedTableName = "dbo.[" + tableName.Replace("]", "]]") + "]";
            // OBJECT_ID with type 'U' returns NULL unless a user table has this name, and ISNULL
            // turns that NULL into 0.
            int tableExists = db.ExecuteStoreQuery<int>(
                "SELECT ISNULL(OBJECT_ID(@TableName, N'U'), 0)",
                new SqlParameter("@TableName", quotedTableName)).FirstOrDefault();
            if (tableExists == 0)
                return string.Empty;

            // ForoshDateP is cast to text so that values of any column type read back as strings.
            // NULL dates are left out.
            List<string> rows = db.ExecuteStoreQuery<string>(
                    "SELECT DISTINCT CAST(ForoshDateP AS NVARCHAR(50)) FROM " + quotedTableName
                    + " WHERE ForoshDateP IS NOT NULL")
                .ToList();
            return ForoshImportDateIds.ToCsv(rows);
        }

	}
}
