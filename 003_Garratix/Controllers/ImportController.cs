/*
 * Imports sales and stock spreadsheets uploaded as .xls or .xlsx through three POST actions that
 * each read the posted file again from its own stream. _FillSelectOption returns the workbook's
 * sheet names, the FileAdd post renders a preview of at most 500 rows of the chosen sheet, and
 * _ExecuteOpration runs the full import. The import renames headers through the column mapping
 * loaded for pakhshId, then validates and normalises cells by their SQL type and then by
 * foroshTypeId. It passes the result to ICmnService.bulkInsert. For foroshTypeId 148 and 149 the
 * rows are first reshaped by BuildMonthlyStagingDataTable or BuildDailyStagingDataTable, which
 * lean on the private conversion helpers at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using Excel;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Foroshes;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Rs;
using Garratix.Controllers.Filters;
using Garratix.Pages;
using Newtonsoft.Json;

namespace Garratix.Controllers
{
    /// <summary>
    /// The only mutable per-instance data the actions touch is GlobalDt, which _ExecuteOpration
    /// fills and rewrites during one import; the preview and sheet-list actions work on their own
    /// local tables.
    /// </summary>
    [SessionTimeout]
    public class ImportController : Controller
    {
        /// <summary>
        /// During _ExecuteOpration this field is assigned the sheet table itself, not a copy, so
        /// column renames and row removals made through GlobalDt also change that DataSet table.
        /// </summary>
        public System.Data.DataTable GlobalDt = new System.Data.DataTable();
        /// <summary>
        /// One constant names the province column both in the monthly staging schema and in the
        /// source lookup, so the two sides of the copy always use the same key.
        /// </summary>
        private const string PROVINCE_COLUMN = "Province";
        private readonly GarratixObjectContext _context;
        private readonly ICacheManager _cacheManager;
        private readonly ResourceManager _resourceManager;
        public DataColumnCollection Columns { get; set; }

        private readonly bool CacheEnabled = true;


        /// <summary>
        /// Renders the upload page; NoStore with a zero duration keeps both the output cache and
        /// the browser from reusing an earlier response.
        /// </summary>
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public ActionResult FileAdd()
        {
            return View();
        }

        /// <summary>
        /// Renders the delete page under the same authorization filter and no-caching setting as
        /// the FileAdd page.
        /// </summary>
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public ActionResult FileDelete()
        {
            return View();
        }

        /// <summary>
        /// Materialises the whole workbook and returns its sheet names in workbook order as a JSON
        /// string array, so the page can offer a sheet picker whose position is later posted as
        /// sheetNumber. A missing or empty file, or a name with neither extension, returns JSON
        /// null; the ViewBag and ModelState messages set on those paths are not part of a JSON
        /// response.
        /// </summary>
        [HttpPost]
        public JsonResult _FillSelectOption(HttpPostedFileBase file)
        {
            if (file != null && file.ContentLength > 0)
            {
                Stream stream = file.InputStream;

                IExcelDataReader excelReader = null;
                // The extension test is case-sensitive, so a name ending in .XLS goes to the error
                // branch; a name ending in .xlsx never ends with .xls, so testing .xls first
                // cannot misroute it.
                if (file.FileName.EndsWith(".xls"))
                {
                    excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
                }
                else if (file.FileName.EndsWith(".xlsx"))
                {
                    excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                }
                else
                {
                    ViewBag.Error = "این فرمت فایل صحیح نمی باشد";
                    return Json(null);
                }

                // Must be set before AsDataSet, which reads every sheet at once; with it the first
                // row of each sheet becomes the column names and is not returned as data.
                excelReader.IsFirstRowAsColumnNames = true;
                DataSet result = excelReader.AsDataSet();

                excelReader.Close();

                string[] dataArray = new string[result.Tables.Count];

                for (int i = 0; i < result.Tables.Count; i++)
                {
                    dataArray[i] = result.Tables[i].TableName;
                }

                return Json(dataArray);
            }
            else
            {
                ModelState.AddModelError("File", "لطفا فایل خود را انتخاب نمایید");
                return Json(null);
            }
        }

        /// <summary>
        /// Builds the preview for one sheet: blank rows among the first 500 are dropped, every
        /// column whose name begins with Column is removed, and _ShowFile receives at most 500 rows
        /// along with column and row counts in ViewBag.
        /// </summary>
        [HttpPost]
        [OutputCache(NoStore = true, Duration = 0)]
        public ActionResult FileAdd(HttpPostedFileBase file)
        {
            // sheetIndex stays 0 when the form is empty, and Convert.ToInt32 also yields 0 when
            // the sheetNumber key is absent because the form indexer then returns null; an index
            // past the last sheet throws when the table is read.
            int sheetIndex = 0;
            // 1. گرفتن شماره شیت - ذخیره در متغیر موقت
            if (Request.Form.Count != 0)
            {
                sheetIndex = Convert.ToInt32(Request.Form["sheetNumber"]);
                // نام شیت را هنوز ذخیره نمی‌کنیم، فقط شماره شیت را داریم
            }

            if (file != null && file.ContentLength > 0)
            {
                Stream stream = file.InputStream;

                IExcelDataReader excelReader = null;
                if (file.FileName.EndsWith(".xls"))
                {
                    excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
                }
                else if (file.FileName.EndsWith(".xlsx"))
                {
                    excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                }
                else
                {
                    ViewBag.Error = "این فرمت فایل صحیح نمی باشد";
                    return PartialView("_ShowFile", null);
                }

                excelReader.IsFirstRowAsColumnNames = true;
                DataSet result = excelReader.AsDataSet();

                if (result != null)
                {
                    excelReader.Close();

                    List<System.Data.DataColumn> removedColumns = new List<System.Data.DataColumn>();


                    // len limits the blank-row scan to 500 rows. deleteCount grows only when the
                    // sheet has fewer than 500 rows, so RowCountShow = len - deleteCount: 120 rows
                    // with 5 blank shows 115, while a sheet of 500 or more rows always shows 500.
                    int len;
                    int deleteCount = 0;
                    if (result.Tables[sheetIndex].Rows.Count > 500)
                        len = 500;
                    else
                        len = result.Tables[sheetIndex].Rows.Count;

                    for (int i = 0; i < len; i++)
                    {
                        if (IoC.Resolve<ICmnService>().AreRowEmpty(result.Tables[sheetIndex].Rows[i]))
                        {
                            // Delete only marks the row as deleted; it stays in Rows, so index i
                            // keeps pointing at the next row until AcceptChanges below removes the
                            // marked ones.
                            result.Tables[sheetIndex].Rows[i].Delete();

                            if (len < 500)
                                deleteCount++;
                        }
                    }


                    // Columns are gathered first and removed in a second loop, since removing
                    // while walking Columns by index would shift the columns that remain to be
                    // checked.
                    for (int i = 0; i < result.Tables[sheetIndex].Columns.Count; i++)
                    {
                        if (result.Tables[sheetIndex].Columns[i].ColumnName.StartsWith("Column"))
                        {
                            removedColumns.Add(result.Tables[sheetIndex].Columns[i]);
                        }
                    }
                    foreach (System.Data.DataColumn column in removedColumns)
                    {
                        result.Tables[sheetIndex].Columns.Remove(column.ColumnName.ToString() ?? "");
                    }
                    // Commits the row deletions, so the counts read next and the table handed to
                    // the view exclude the blank rows.
                    result.Tables[sheetIndex].AcceptChanges();
                    ViewBag.ColCount = result.Tables[sheetIndex].Columns.Count;
                    ViewBag.RowCount = result.Tables[sheetIndex].Rows.Count;
                    ViewBag.RowCountShow = len - deleteCount;
                    ViewBag.Error = "";
                    // For sheets of 500 or more rows only the first 500 remaining rows are copied
                    // into a new table: 800 rows with 3 blank among the first 500 give RowCount
                    // 797 and a 500-row preview.
                    if (len == 500)
                    {
                        DataTable dt = result.Tables[sheetIndex].AsEnumerable()
                               .Where((row, index) => index <= 499)
                               .CopyToDataTable();
                        return PartialView("_ShowFile", dt);
                    }
                    else
                        return PartialView("_ShowFile", result.Tables[sheetIndex]);
                }
                else
                {
                    return PartialView("_ShowFile", result);
                }

            }
            else
            {
                ModelState.AddModelError("File", "لطفا فایل خود را انتخاب نمایید");
                // The null literal binds to the view-name overload, so the default partial view
                // for this action is rendered with no model.
                return PartialView(null);
            }
        }

        /// <summary>
        /// Runs the whole import for one posted sheet. Validation messages end in an HTML line
        /// break and are returned as a JSON string array, either as soon as a cap is passed or
        /// after all checks. Nothing reaches bulkInsert unless Errors is still empty at that point.
        /// Success returns PopUp, the row count and the ExcelImportFileID.
        /// </summary>
        [HttpPost]
        public JsonResult _ExecuteOpration(HttpPostedFileBase file)
        {
            // dbcolumns maps each active field's EName to its SQL type text from ValTxt, which
            // picks the per-cell checks; excelcolumns maps each SQLColumn back to its Excel header
            // so error messages name the header the user sees.
            Dictionary<string, string> dbcolumns = new Dictionary<string, string>();

            Dictionary<string, string> excelcolumns = new Dictionary<string, string>();

            List<string> Errors = new List<string>();
            List<string> Option2 = new List<string>();

            // Dt collects the rebuilt rows, with one untyped column per active definition, and is
            // what goes on to staging and insertion.
            System.Data.DataTable Dt = new System.Data.DataTable();

            if (file != null && file.ContentLength > 0)
            {
                Stream stream = file.InputStream;

                IExcelDataReader excelReader = null;
                if (file.FileName.EndsWith(".xls"))
                {
                    excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
                }
                else if (file.FileName.EndsWith(".xlsx"))
                {
                    excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                }
                else
                {
                    Errors.Add("این فرمت فایل صحیح نمی باشد");
                    return Json(Errors);
                }
                excelReader.IsFirstRowAsColumnNames = true;
                DataSet result = excelReader.AsDataSet();

                // Every option comes from a form field: a missing key becomes 0 through
                // Convert.ToInt32(null), while a non-numeric value throws FormatException before
                // any row is read.
                int sheetNumber = Convert.ToInt32(Request.Form["sheetNumber"]);
                int dateFormatPersianDate = Convert.ToInt32(Request.Form["dateFormatPersianDate"]);
                int dateFormatGregorianDate = Convert.ToInt32(Request.Form["dateFormatGregorianDate"]);
                int foroshTypeId = Convert.ToInt32(Request.Form["foroshTypeID"]);
                int pakhshId = Convert.ToInt32(Request.Form["pakhshID"]);
                int foroshDailyDateId = Convert.ToInt32(Request.Form["foroshDailyDateID"]);
                int roundDecimalNumber = Convert.ToInt32(Request.Form["roudDecimalNumber"]);
                int customerCode = Convert.ToInt32(Request.Form["CustomerCode"]);
                int priceType = Convert.ToInt32(Request.Form["chkPriceType"]);
                string productPriceTypeId = Request.Form["ProductPriceTypeID"];



                // The sheet table is taken by reference from the DataSet, so every edit below
                // changes the DataSet's own table, which is why the deletions can be committed
                // through dt.DataSet.
                var dt = result.Tables[sheetNumber];

                // --- حذف ردیف‌های کاملاً خالی قبل از هر کاری ---
                int initialRowCount = dt.Rows.Count;
                // Indexes of blank rows are gathered first and the rows are deleted only after
                // numbering, so each surviving row keeps its position in the sheet: the third data
                // row gets 4 even if an earlier row was blank.
                List<int> rowsToDelete = new List<int>();
                for (int i = 0; i < initialRowCount; i++)
                {
                    if (IoC.Resolve<ICmnService>().AreRowEmpty(dt.Rows[i]))
                    {
                        rowsToDelete.Add(i); // ایندکس ردیف‌های خراب را جمع‌آوری می‌کنیم
                    }
                }
                // حالا ایمن است که ستون را اضافه کنیم
                dt.Columns.Add("ExcelRecordNumber", typeof(int));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ExcelRecordNumber"] = i + 2; // +2 چون ردیف اکسل با یک هدر شروع می‌شود
                }

                // حذف ردیف‌های خراب قبلاً جمع‌آوری شده
                foreach (int rowIndex in rowsToDelete)
                {
                    // Delete marks rows without shifting the collection, so the stored indexes
                    // still address the intended rows; the AcceptChanges call that follows removes
                    // them.
                    dt.Rows[rowIndex].Delete();
                }
                dt.DataSet.AcceptChanges(); // تأیید تغییرات در DataSet



                GlobalDt = dt;
                // mapColumns pairs Excel headers with SQL column names for this pakhshId;
                // activeColumns lists the fields defined under foroshTypeId with their SQL types.
                List<ForoshMappingColumns> mapColumns = IoC.Resolve<ICmnService>().GetForoshMappingColumnsColName(pakhshId);
                List<Definition> activeColumns = IoC.Resolve<ICmnService>().GetAllChildDefinitionByID(foroshTypeId);

                // fee ends with one entry when exactly two mappings target ForoshNum or
                // BargashtNum and is empty otherwise; num does the same for ForoshFee and
                // BargashtFee. Since excelcolumns.Add below throws on a repeated SQLColumn, a
                // non-empty list means both columns of that pair are mapped. These counts switch
                // the Khales rules in the validation, the required-field exemptions and the Dt
                // copy.
                var fee = mapColumns.GroupBy(s => s.SQLColumn == "ForoshNum" || s.SQLColumn == "BargashtNum")
                               .ToDictionary(x => x.Key, x => x.ToList())
                               .Where(x => x.Key && x.Value.Count == 2).ToList();
                var num = mapColumns.GroupBy(s => s.SQLColumn == "ForoshFee" || s.SQLColumn == "BargashtFee")
                                .ToDictionary(x => x.Key, x => x.ToList())
                                .Where(x => x.Key && x.Value.Count == 2).ToList();

                // Dictionary.Add throws ArgumentException when two active definitions share an
                // EName or two mappings share an SQLColumn, which ends the request before any
                // validation runs.
                foreach (Definition DefinitionItem in activeColumns)
                {
                    dbcolumns.Add(DefinitionItem.EName, DefinitionItem.ValTxt);
                }
                foreach (ForoshMappingColumns Item in mapColumns)
                {
                    excelcolumns.Add(Item.SQLColumn, Item.ExcelColumn);
                }
                bool isNotMatch = true;
                string sqlColun = "";

                // A column is renamed to its mapped SQLColumn when its header, with line breaks
                // turned into spaces and trimmed, equals the trimmed ExcelColumn, so a two-line
                // header matches a one-line mapping. Unmatched columns are removed except
                // ExcelRecordNumber, and i-- makes the loop re-read the slot the next column moved
                // into.
                for (int i = 0; i < GlobalDt.Columns.Count; i++)
                {
                    isNotMatch = true;
                    foreach (ForoshMappingColumns Item in mapColumns)
                    {
                        if (GlobalDt.Columns[i].ColumnName.Replace('\n', ' ').Trim() == Item.ExcelColumn.Trim())
                        {
                            sqlColun = Item.SQLColumn;
                            isNotMatch = false;
                            break;
                        }
                    }

                    if (isNotMatch)
                    {
                        if (GlobalDt.Columns[i].ColumnName != "ExcelRecordNumber")
                        {
                            GlobalDt.Columns.Remove(GlobalDt.Columns[i].ColumnName);
                            i--;
                        }
                    }
                    else
                    {
                        GlobalDt.Columns[i].ColumnName = sqlColun;
                    }
                }

                // Rows missing both PakhshMarkazName and ProductCode are removed at once with
                // RemoveAt rather than marked, so i-- is needed to examine the row that moved into
                // slot i. The test applies only when both columns were mapped.
                for (int i = 0; i < GlobalDt.Rows.Count; i++)
                {
                    if (GlobalDt.Columns.Contains("ProductCode") && GlobalDt.Columns.Contains("PakhshMarkazName")
                        && GlobalDt.Rows[i]["PakhshMarkazName"].ToString() == "" && GlobalDt.Rows[i]["ProductCode"].ToString() == "")
                    {
                        GlobalDt.Rows.RemoveAt(i);
                        i--;
                    }
                }

                // regex and regex2 are rebuilt for each date cell from the chosen format;
                // isGregorian marks a two-digit-year Persian format, whose values get a century
                // prefix after matching.
                Regex regex = null;
                Regex regex2 = null;
                bool isGregorian = false;

                // Only columns named in dbcolumns are checked, one cell at a time. For each cell
                // the steps run in this order: text normalisation, the required checks for 148 or
                // 149, numeric coercion, then the date format checks.
                for (int i = 0; i < GlobalDt.Columns.Count; i++)
                {
                    if (dbcolumns.ContainsKey(GlobalDt.Columns[i].ColumnName))
                    {
                        for (int j = 0; j < GlobalDt.Rows.Count; j++)
                        {
                            // Non-empty cells of nvarchar(4000) columns have Arabic yeh and kaf
                            // replaced by their Persian forms, and the replaced text is written
                            // back into the row.
                            if (dbcolumns[GlobalDt.Columns[i].ColumnName] == "nvarchar(4000)" && GlobalDt.Rows[j][i].ToString() != "")
                            {
                                GlobalDt.Rows[j][i] = GlobalDt.Rows[j][i].ToString().Replace('ي', 'ی').Replace('ك', 'ک');
                            }

                            // فقط برای فروش دارو — ماه قبل (148) چک‌های اجباری از GlobalDt
                            if (foroshTypeId == 148)
                            {
                                // Matches only strings made of Persian or Latin digits and spaces;
                                // an empty code is handled by the second test in the CustomerCode
                                // case.
                                Regex customerCodeRegex = new Regex("^[۰-۹ 0-9]+$");
                                switch (GlobalDt.Columns[i].ColumnName)
                                {
                                    // Each required-field case adds one error per empty cell,
                                    // naming the mapped Excel header and j + 2 as the row number,
                                    // and the method returns as soon as more than 500 errors
                                    // exist.
                                    case "PakhshMarkazName":
                                        if (GlobalDt.Rows[j]["PakhshMarkazName"].ToString() == "" || GlobalDt.Rows[j]["PakhshMarkazName"].ToString() == null)
                                        {
                                            Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                            if (Errors.Count() > 500)
                                                return Json(Errors);
                                        }
                                        break;
                                    case "ProductCode":
                                        if (GlobalDt.Rows[j]["ProductCode"].ToString() == "" || GlobalDt.Rows[j]["ProductCode"].ToString() == null)
                                        {
                                            Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                            if (Errors.Count() > 500)
                                                return Json(Errors);
                                        }
                                        break;
                                    case "ForoshDateP":
                                        if (GlobalDt.Rows[j]["ForoshDateP"].ToString() == "" || GlobalDt.Rows[j]["ForoshDateP"].ToString() == null)
                                        {
                                            Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                            if (Errors.Count() > 500)
                                                return Json(Errors);
                                        }
                                        break;
                                    // ForoshFee and BargashtFee are required only when both fee
                                    // columns are mapped, that is when num is non-empty.
                                    case "ForoshFee":
                                        if (num.Count != 0)
                                        {
                                            if (GlobalDt.Rows[j]["ForoshFee"].ToString() == "" || GlobalDt.Rows[j]["ForoshFee"].ToString() == null)
                                            {
                                                Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                                if (Errors.Count() > 500)
                                                    return Json(Errors);
                                            }
                                        }
                                        break;
                                    case "BargashtFee":
                                        if (num.Count != 0)
                                        {
                                            if (GlobalDt.Rows[j]["BargashtFee"].ToString() == "" || GlobalDt.Rows[j]["BargashtFee"].ToString() == null)
                                            {
                                                Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                                if (Errors.Count() > 500)
                                                    return Json(Errors);
                                            }
                                        }
                                        break;
                                    // KhalesFee must be filled when the fee pair is not fully
                                    // mapped and chkPriceType is not 1. When both fee columns are
                                    // mapped, the check moves to ForoshFee and BargashtFee and
                                    // reports under the KhalesFee header. With chkPriceType 1 and
                                    // no fee pair, nothing is checked.
                                    case "KhalesFee":
                                        if (num.Count == 0 && priceType != 1)
                                        {
                                            if (GlobalDt.Rows[j]["KhalesFee"].ToString() == "" || GlobalDt.Rows[j]["KhalesFee"].ToString() == null)
                                            {
                                                Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                                if (Errors.Count() > 500)
                                                    return Json(Errors);
                                            }
                                        }
                                        else if (num.Count != 0)
                                        {
                                            if (GlobalDt.Rows[j]["ForoshFee"].ToString() == "" || GlobalDt.Rows[j]["ForoshFee"].ToString() == null
                                            || GlobalDt.Rows[j]["BargashtFee"].ToString() == "" || GlobalDt.Rows[j]["BargashtFee"].ToString() == null)
                                            {
                                                Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                                if (Errors.Count() > 500)
                                                    return Json(Errors);
                                            }
                                        }
                                        break;
                                    // ForoshNum is required only when both ForoshNum and
                                    // BargashtNum are mapped, that is when fee is non-empty.
                                    case "ForoshNum":
                                        if (fee.Count != 0)
                                        {
                                            if (GlobalDt.Rows[j]["ForoshNum"].ToString() == "" || GlobalDt.Rows[j]["ForoshNum"].ToString() == null)
                                            {
                                                Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                                if (Errors.Count() > 500)
                                                    return Json(Errors);
                                            }
                                        }
                                        break;
                                    case "BargashtNum":

                                        if (num.Count != 0)
                                        {
                                            if (GlobalDt.Rows[j]["BargashtNum"].ToString() == "" || GlobalDt.Rows[j]["BargashtNum"].ToString() == null)
                                            {
                                                Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                                if (Errors.Count() > 500)
                                                    return Json(Errors);
                                            }
                                        }
                                        break;
                                    // KhalesNum is required only when the ForoshNum and
                                    // BargashtNum pair is not fully mapped.
                                    case "KhalesNum":
                                        if (fee.Count == 0)
                                        {
                                            if (GlobalDt.Rows[j]["KhalesNum"].ToString() == "" || GlobalDt.Rows[j]["KhalesNum"].ToString() == null)
                                            {
                                                Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                                if (Errors.Count() > 500)
                                                    return Json(Errors);
                                            }
                                        }
                                        break;
                                    // A non-empty CustomerCode that is not all digits and spaces
                                    // is an error. An empty one becomes 0 when the CustomerCode
                                    // form option is above 0, and is otherwise an error whose
                                    // message points to the advanced settings.
                                    case "CustomerCode":
                                        if (!customerCodeRegex.IsMatch(GlobalDt.Rows[j]["CustomerCode"].ToString()) && GlobalDt.Rows[j][i].ToString() != "")
                                        {

                                            Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + " باید از نوع عددی باشد<br />");
                                            if (Errors.Count() > 500)
                                                return Json(Errors);
                                        }
                                        if (GlobalDt.Rows[j][i].ToString() == "" || GlobalDt.Rows[j]["CustomerCode"].ToString() == null)
                                        {
                                            if (customerCode > 0)
                                            {
                                                GlobalDt.Rows[j][i] = 0;
                                            }
                                            else
                                            {
                                                Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + " بدون مقدار می باشد (در صورت تمایل به خالی وارد کردن مقدار، از منوی تنظیمات پیشرفته استفاده کنید)<br />");
                                                if (Errors.Count() > 500)
                                                    return Json(Errors);
                                            }
                                        }
                                        break;
                                }
                            }
                            // For 149 only PakhshMarkazName, ProductCode and MojoodiNum must be
                            // filled, under the same 500-error cap.
                            if (foroshTypeId == 149) // روزانه
                            {
                                switch (GlobalDt.Columns[i].ColumnName)
                                {
                                    case "PakhshMarkazName":
                                        if (GlobalDt.Rows[j]["PakhshMarkazName"].ToString() == "" || GlobalDt.Rows[j]["PakhshMarkazName"].ToString() == null)
                                        {
                                            Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                            if (Errors.Count() > 500)
                                                return Json(Errors);
                                        }
                                        break;
                                    case "ProductCode":
                                        if (GlobalDt.Rows[j]["ProductCode"].ToString() == "" || GlobalDt.Rows[j]["ProductCode"].ToString() == null)
                                        {
                                            Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                            if (Errors.Count() > 500)
                                                return Json(Errors);
                                        }
                                        break;
                                    case "MojoodiNum":

                                        if (GlobalDt.Rows[j]["MojoodiNum"].ToString() == "" || GlobalDt.Rows[j]["MojoodiNum"].ToString() == null)
                                        {
                                            Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + "بدون مقدار می باشد<br />");
                                            if (Errors.Count() > 500)
                                                return Json(Errors);
                                        }
                                        break;
                                }
                            }

                            // For int, bigint and float columns an empty cell first becomes 0, so
                            // it then parses. A value that parses as float but not as int or long,
                            // such as 12.7, is floored to 12 when roudDecimalNumber is above 0 and
                            // is an error otherwise. A value that parses as none of the three
                            // types is always an error.
                            if (dbcolumns[GlobalDt.Columns[i].ColumnName] == "int" || dbcolumns[GlobalDt.Columns[i].ColumnName] == "bigint"
                                || dbcolumns[GlobalDt.Columns[i].ColumnName] == "float")
                            {
                                if (GlobalDt.Rows[j][i].ToString() == "")
                                {
                                    GlobalDt.Rows[j][i] = 0;

                                }
                                int n;
                                float q;
                                long l;
                                if (int.TryParse(GlobalDt.Rows[j][i].ToString(), out n) || float.TryParse(GlobalDt.Rows[j][i].ToString(), out q)
                                    || long.TryParse(GlobalDt.Rows[j][i].ToString(), out l))
                                {
                                    if (!(int.TryParse(GlobalDt.Rows[j][i].ToString(), out n)) && !(long.TryParse(GlobalDt.Rows[j][i].ToString(), out l)) && float.TryParse(GlobalDt.Rows[j][i].ToString(), out q))
                                    {
                                        if (roundDecimalNumber > 0)
                                            GlobalDt.Rows[j][i] = Math.Floor(float.Parse(GlobalDt.Rows[j][i].ToString()));
                                        else
                                        {
                                            Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + " با مقدار  " + GlobalDt.Rows[j][i] + "باید عددی باشد(در صورت تمایل به رند کردن از منوی تنظیمات پیشرفته استفاده کنید)<br />");
                                            if (Errors.Count() > 500)
                                                return Json(Errors);
                                        }
                                    }
                                }
                                else
                                {
                                    Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + " با مقدار  " + GlobalDt.Rows[j][i] + " باید عددی باشد <br />");
                                    if (Errors.Count() > 500)
                                        return Json(Errors);
                                }
                            }


                            // value is read after the numeric step, so a numeric cell that was
                            // empty already holds 0 here.
                            object value = GlobalDt.Rows[j][i];

                            DateTime now = DateTime.Now;


                            // persianDate cells are matched against the pattern for
                            // dateFormatPersianDate: 1 is yy/mm/dd, 2 is yyyy/mm/dd with a year
                            // starting with 1, 3 is yymmdd and 4 is yyyymmdd. Months 01 to 06
                            // allow days up to 31 and months 07 to 12 up to 30. Each position
                            // accepts Persian or Latin digits.
                            if (dbcolumns[GlobalDt.Columns[i].ColumnName] == "persianDate")
                            {
                                if (value.ToString() != "")
                                {

                                    if (dateFormatPersianDate == 1)
                                    {
                                        regex = new Regex("^$|^([۰-۹ 0-9]{2}[/\\/]([0 ۰][۱-۶ 1-6])[/\\/]([0 ۰][۱-۹ 1-9]|[۱۲12][۰-۹ 0-9]|[3۳][01۰۱])|[۰-۹ 0-9]{2}[/\\/]([۰0][۷-۹ 7-9]|[1۱][۰۱۲012])[/\\/]([۰0][1-9 ۱-۹]|[12۱۲][0-9 ۰-۹]|(30|۳۰)))$");
                                        isGregorian = true;
                                    }
                                    else if (dateFormatPersianDate == 2)
                                    {
                                        regex = new Regex("^$|^([1۱][۰-۹ 0-9]{3}[/\\/]([0 ۰][۱-۶ 1-6])[/\\/]([0 ۰][۱-۹ 1-9]|[۱۲12][۰-۹ 0-9]|[3۳][01۰۱])|[1۱][۰-۹ 0-9]{3}[/\\/]([۰0][۷-۹ 7-9]|[1۱][۰۱۲012])[/\\/]([۰0][1-9 ۱-۹]|[12۱۲][0-9 ۰-۹]|(30|۳۰)))$");
                                    }
                                    else if (dateFormatPersianDate == 3)
                                    {
                                        regex = new Regex("^$|^([۰-۹ 0-9]{2}([0 ۰][۱-۶ 1-6])([0 ۰][۱-۹ 1-9]|[۱۲12][۰-۹ 0-9]|[3۳][01۰۱])|[۰-۹ 0-9]{2}([۰0][۷-۹ 7-9]|[1۱][۰۱۲012])([۰0][1-9 ۱-۹]|[12۱۲][0-9 ۰-۹]|(30|۳۰)))$");
                                        isGregorian = true;
                                    }
                                    else if (dateFormatPersianDate == 4)
                                    {
                                        regex = new Regex("^$|^([1۱][۰-۹ 0-9]{3}([0 ۰][۱-۶ 1-6])([0 ۰][۱-۹ 1-9]|[۱۲12][۰-۹ 0-9]|[3۳][01۰۱])|[1۱][۰-۹ 0-9]{3}([۰0][۷-۹ 7-9]|[1۱][۰۱۲012])([۰0][1-9 ۱-۹]|[12۱۲][0-9 ۰-۹]|(30|۳۰)))$");
                                    }
                                    // The current Persian year is fetched for each non-empty date
                                    // cell, because it supplies the century for two-digit years.
                                    int year = IoC.Resolve<IDoctorService>().GetPersianYearID(now);

                                    if (!regex.IsMatch(value.ToString()))
                                    {
                                        Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + " با مقدار  " + GlobalDt.Rows[j][i] + " بایداز نوع تاریخ باشد <br />");
                                        // Date errors use a lower cap than the other checks: the
                                        // method returns once more than 200 errors exist.
                                        if (Errors.Count > 200)
                                            return Json(Errors);
                                    }
                                    else
                                    if (isGregorian == true)
                                    {
                                        // Two-digit years are rewritten with a century: a leading
                                        // pair above 90, such as 95, gets 13 for a year of 1395,
                                        // and any other pair gets the first two characters of the
                                        // GetPersianYearID result.
                                        if (Convert.ToInt32(value.ToString().Substring(0, 2)) > 90)
                                        {
                                            GlobalDt.Rows[j][i] = "13" + value;
                                        }
                                        else
                                        {
                                            GlobalDt.Rows[j][i] = Convert.ToString(year).Substring(0, 2) + value;
                                        }
                                    }

                                }
                            }
                            // datetime cells are matched on the text before the first space, so a
                            // trailing time part is ignored. dateFormatGregorianDate 1 is
                            // yyyy/mm/dd, 2 is yyyymmdd, 3 is m/d/yyyy with optional leading zeros
                            // and 4 is mddyyyy or mmddyyyy. Years must start with 2 or 3, and the
                            // allowed days depend on the month group.
                            if (dbcolumns[GlobalDt.Columns[i].ColumnName] == "datetime")
                            {
                                if (dateFormatGregorianDate == 1)
                                {
                                    regex2 = new Regex("^$|^([۲۳ 23][۰-۹ 0-9]{3}[/\\/]([0 ۰][۱۳۵۷۸ 13578]|[۱ 1][۰۲ 02])[/\\/]([0 ۰][۱-۹ 1-9]|[۱۲ 12][۰-۹ 0-9]|[3۳][01۰۱])|[۲۳ 23][۰-۹ 0-9]{3}[/\\/]([0 ۰][۲۴۶۹ 2469]|(۱۱|11))[/\\/]([0 ۰][۱-۹ 1-9]|[۱۲12][۰-۹ 0-9]|(30|۳۰)))$");
                                }
                                else if (dateFormatGregorianDate == 2)
                                {
                                    regex2 = new Regex("^$|^([۲۳ 23][۰-۹ 0-9]{3}([0 ۰][۱۳۵۷۸ 13578]|[۱ 1][۰۲ 02])([0 ۰][۱-۹ 1-9]|[۱۲ 12][۰-۹ 0-9]|[3۳][01۰۱])|[۲۳ 23][۰-۹ 0-9]{3}([0 ۰][۴۶۹ 469]|(۱۱|11))([0 ۰][۱-۹ 1-9]|[۱۲12][۰-۹ 0-9]|(30|۳۰))|[۲۳ 23][۰-۹ 0-9]{3}([0 ۰][۲ 2])([0 ۰][۱-۹ 1-9]|[۱۲12][۰-۹ 0-9]))$");
                                }
                                else if (dateFormatGregorianDate == 3)
                                {
                                    regex2 = new Regex("^$|^(([0 ۰][۱۳۵۷۸ 13578]|[۱۳۵۷۸ 13578]|[۱ 1][۰۲ 02])[/\\/]([0 ۰][۱-۹ 1-9]|[۱-۹ 1-9]|[۱۲ 12][۰-۹ 0-9]|[3۳][01۰۱])[/\\/][۲۳ 23][۰-۹ 0-9]{3}|([0 ۰][۴۶۹ 469]|[۴۶۹ 469]|(۱۱|11))[/\\/]([0 ۰][۱-۹ 1-9]|[۱-۹ 1-9]|[۱۲12][۰-۹ 0-9]|(30|۳۰))[/\\/][۲۳ 23][۰-۹ 0-9]{3}|([0 ۰][۲ 2]|[۲ 2])[/\\/]([0 ۰][۱-۹ 1-9]|[۱-۹ 1-9]|[۱۲12][۰-۹ 0-9])[/\\/][۲۳ 23][۰-۹ 0-9]{3})$");
                                }
                                else if (dateFormatGregorianDate == 4)
                                {
                                    regex2 = new Regex("^$|^(([0 ۰][۱۳۵۷۸ 13578]|[۱۳۵۷۸ 13578]|[۱ 1][۰۲ 02])([0 ۰][۱-۹ 1-9]|[۱۲ 12][۰-۹ 0-9]|[3۳][01۰۱])[۲۳ 23][۰-۹ 0-9]{3}|([0 ۰][۴۶۹ 469]|[۴۶۹ 469]|(۱۱|11))([0 ۰][۱-۹ 1-9]|[۱۲12][۰-۹ 0-9]|(30|۳۰))[۲۳ 23][۰-۹ 0-9]{3}|([0 ۰][۲ 2]|[۲ 2])([0 ۰][۱-۹ 1-9]|[۱۲12][۰-۹ 0-9])[۲۳ 23][۰-۹ 0-9]{3})$");
                                }

                                if (!regex2.IsMatch(value.ToString().Split(' ')[0]))
                                {
                                    Errors.Add(" در ستون " + excelcolumns[GlobalDt.Columns[i].ColumnName] + " در سطر " + (j + 2) + " با مقدار  " + GlobalDt.Rows[j][i] + " بایداز نوع تاریخ باشد <br />");
                                    if (Errors.Count > 200)
                                        return Json(Errors);
                                }
                            }

                        }
                    }
                }

                // GetEjbariFiled supplies the required definitions for this pakhshId and
                // foroshTypeId, and each one adds an error naming its PName unless exempted. For
                // 148, KhalesNum is skipped when fee is non-empty, and KhalesFee when num is
                // non-empty or chkPriceType is 1. For 149 with chkPriceType 1, ForoshFeeDaily,
                // MojoodiFee and ForoshNumDaily are skipped. These errors are not capped.
                List<Definition> EjbariFiled = IoC.Resolve<ICmnService>().GetEjbariFiled(pakhshId, foroshTypeId);
                if (EjbariFiled != null)
                    foreach (var item in EjbariFiled)
                    {
                        if (foroshTypeId == 148 && ((item.EName == "KhalesNum" && fee.Count > 0) || (item.EName == "KhalesFee" && num.Count > 0) || (priceType == 1 && item.EName == "KhalesFee")))
                            continue;
                        if (foroshTypeId == 149)
                        {
                            if (priceType == 1 && (item.EName == "ForoshFeeDaily" || item.EName == "MojoodiFee" || item.EName == "ForoshNumDaily"))
                            {
                                continue;
                            }
                        }
                        Errors.Add(" ستون " + item.PName + " اجباری  میباشد <br />");
                    }

                excelReader.Close();




                // For 148 and 149 a blank or whitespace-only ProductName is an error whenever that
                // column survived the mapping step.
                if (foroshTypeId == 148 || foroshTypeId == 149)
                {
                    if (GlobalDt.Columns.Contains("ProductName"))
                    {
                        for (int i = 0; i < GlobalDt.Rows.Count; i++)
                        {
                            if (string.IsNullOrWhiteSpace(Convert.ToString(GlobalDt.Rows[i]["ProductName"])))
                            {
                                string outCol = excelcolumns.ContainsKey("ProductName") ? excelcolumns["ProductName"] : "نام کالا";
                                Errors.Add(" در ستون " + outCol + " در سطر " + (i + 2) + "بدون مقدار می باشد<br />");
                                if (Errors.Count() > 500)
                                    return Json(Errors);
                            }
                        }
                    }
                }


                // Dt is built and inserted only when no validation error was collected above.
                if (Errors.Count == 0)
                {
                    // Dt gets one untyped column per active definition in definition order, plus
                    // ExcelRecordNumber for 148 so sheet row numbers carry into the monthly
                    // staging table.
                    foreach (Definition items in activeColumns)
                    {
                        Dt.Columns.Add(items.EName);
                    }

                    if (foroshTypeId == 148 && !Dt.Columns.Contains("ExcelRecordNumber"))
                    {
                        Dt.Columns.Add("ExcelRecordNumber", typeof(int));
                    }

                    // Rows are appended to Dt in step with GlobalDt, so index j addresses the same
                    // record in both tables.
                    for (int j = 0; j < GlobalDt.Rows.Count; j++)
                    {
                        Dt.Rows.Add();

                        if (foroshTypeId == 148 && GlobalDt.Columns.Contains("ExcelRecordNumber") && Dt.Columns.Contains("ExcelRecordNumber"))
                        {
                            Dt.Rows[j]["ExcelRecordNumber"] = GlobalDt.Rows[j]["ExcelRecordNumber"];
                        }

                        // Copies each mapped column that exists in GlobalDt. The else at the end
                        // belongs only to the GregorianDate test, so BargashtNum and BargashtFee
                        // are still copied after the Khales value is computed: ForoshNum 10 and
                        // BargashtNum 3 give KhalesNum 7.
                        foreach (ForoshMappingColumns Item2 in mapColumns)
                        {
                            if (!GlobalDt.Columns.Contains(Item2.SQLColumn))
                                continue;
                            if (Item2.SQLColumn == "BargashtNum" && fee.Count > 0)
                            {
                                Dt.Rows[j]["KhalesNum"] = long.Parse(GlobalDt.Rows[j]["ForoshNum"].ToString()) - long.Parse(GlobalDt.Rows[j]["BargashtNum"].ToString());
                            }
                            if (Item2.SQLColumn == "BargashtFee" && num.Count > 0)
                            {
                                Dt.Rows[j]["KhalesFee"] = long.Parse(GlobalDt.Rows[j]["ForoshFee"].ToString()) - long.Parse(GlobalDt.Rows[j]["BargashtFee"].ToString());
                            }
                            // A non-empty GregorianDate is not copied. It is split according to
                            // dateFormatGregorianDate, converted with PersianCalendar and stored
                            // in ExpireDateID. In format 4 the month is whatever precedes the last
                            // six characters, so a seven-character value gives a one-digit month.
                            if (Item2.SQLColumn == "GregorianDate" && GlobalDt.Rows[j][Item2.SQLColumn].ToString() != "")
                            {
                                string year = "";
                                string month = "";
                                string day = "";
                                switch (dateFormatGregorianDate)
                                {
                                    case 1:
                                        year = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Substring(0, 4);
                                        month = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Substring(5, 2);
                                        day = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Substring(8, 2);
                                        break;
                                    case 2:
                                        year = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Substring(0, 4);
                                        month = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Substring(4, 2);
                                        day = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Substring(6, 2);
                                        break;
                                    case 3:
                                        month = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Split('/')[0];
                                        day = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Split('/')[1];
                                        year = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Split('/')[2].Split(' ')[0];
                                        break;
                                    case 4:
                                        month = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Substring(0, Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Length - 6);
                                        day = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Substring(Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Length - 6, 2);
                                        year = Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Substring(Convert.ToString(GlobalDt.Rows[j][Item2.SQLColumn]).Length - 4, 4);
                                        break;

                                }
                                // The Persian month and day are padded to two digits before being
                                // joined, so Persian year Y, month 1, day 5 is stored as the
                                // integer Y0105.
                                DateTime GDate = new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
                                PersianCalendar pc = new PersianCalendar();
                                int pmonth = pc.GetMonth(GDate);
                                string smonth = pmonth.ToString("00");

                                int pday = pc.GetDayOfMonth(GDate);
                                int pyear = int.Parse(pc.GetYear(GDate) + smonth + pday.ToString("00"));
                                Dt.Rows[j]["ExpireDateID"] = pyear;

                            }

                            else Dt.Rows[j][Item2.SQLColumn] = GlobalDt.Rows[j][Item2.SQLColumn];
                        }
                    }

                    // For foroshTypeId values other than 148 and 149, finalDataTable stays Dt and
                    // excelFileInfo stays null when bulkInsert is called.
                    System.Data.DataTable finalDataTable = Dt;
                    ExcelImportFileInfo excelFileInfo = null;
                    // --- START: مرحله پیشا-پردازش ---
                    if (foroshTypeId == 148 || foroshTypeId == 149)
                    {
                        // اول باید بفهمیم کدام فیلدها از بالا نگاشت شده‌اند
                        bool hasKhalesNum = mapColumns.Any(c => c.SQLColumn == "KhalesNum");
                        bool hasKhalesFee = mapColumns.Any(c => c.SQLColumn == "KhalesFee");

                        // حالا تابع را با آگاهی از نگاشت شدن فیلدها صدا می‌زنیم
                        Garratix.BusinessLogic.Foroshes.ForoshImportReturnNormalizer.Normalize(
                            Dt,
                            !hasKhalesNum, // فقط در صورت عدم نگاشت، محاسبه کن
                            !hasKhalesFee  // فقط در صورت عدم نگاشت، محاسبه کن
                        );

                        // 148 is reshaped into the monthly staging schema and 149 into the daily
                        // one keyed by foroshDailyDateID; both stamp the current user's UserID on
                        // every row.
                        if (foroshTypeId == 148)
                        {
                            finalDataTable = BuildMonthlyStagingDataTable(Dt, pakhshId, GarratixContext.Current.User.UserID);
                        }
                        else
                        {
                            finalDataTable = BuildDailyStagingDataTable(Dt, pakhshId, foroshDailyDateId, GarratixContext.Current.User.UserID);
                        }

                        excelFileInfo = ReadExcelImportFileInfo(file);
                    }
                    // --- END: مرحله پیشا-پردازش ---

                    ForoshBulkInsertResult bulkInsertResult = IoC.Resolve<ICmnService>().bulkInsert(
                        finalDataTable, pakhshId, foroshTypeId, foroshDailyDateId,
                        productPriceTypeId

                        , excelFileInfo
                    );

                    // Errors reported by bulkInsert get the same HTML line ending and are
                    // returned; the loop returns early once more than 1000 messages exist.
                    if (bulkInsertResult.Errors.Count() != 0)
                    {
                        foreach (Garratix.BusinessLogic.Cmn.ForoshImport_Errors error in bulkInsertResult.Errors)
                        {
                            Errors.Add(error.ErrorMessage + "<br />");
                            if (Errors.Count() > 1000)
                                return Json(Errors);
                        }

                        return Json(Errors);
                    }
                    else
                    {
                        // The success payload is PopUp, the number of rows that passed validation,
                        // and the ExcelImportFileID returned by bulkInsert.
                        Option2.Add("PopUp");
                        Option2.Add(GlobalDt.Rows.Count.ToString());
                        Option2.Add(bulkInsertResult.ExcelImportFileID.ToString());
                    }
                }
                else
                {
                    return Json(Errors);
                }

            }
            else
            {
                // With no file, GlobalDt has not been assigned by this action, so unless something
                // else set it on this controller instance it is the table from the field
                // initializer and the count is 0.
                Option2.Add("PopUp");
                Option2.Add(GlobalDt.Rows.Count.ToString());
                return Json(Option2);
            }

            return Json(Option2);
        }

        private DataTable FuzzyCorrector(DataTable inDT)
        {
            string jsonData = JsonConvert.SerializeObject(inDT);

            using (var httpClient = new HttpClient())
            {
                // Convert the JSON string to HttpContent
                var content = new StringContent(jsonData, Encoding.UTF8, "application/json");

                // Send the POST request synchronously
                var response = httpClient.PostAsync("http://127.0.0.1:5001/province_corrector", content).Result;
                if (response.IsSuccessStatusCode)
                {
                    // Read and deserialize the JSON response synchronously
                    var jsonResponse = JsonConvert.DeserializeObject<DataTable>(response.Content.ReadAsStringAsync().Result);
                    return jsonResponse;
                }
                else
                {
                    DataTable errorResult = new DataTable();
                    errorResult.Columns.Add("StatusCode");
                    errorResult.Columns.Add("ErrorMessage");
                    errorResult.Rows.Add(false, $"Province Corrector Status: {response.StatusCode} Message:{response.Content.ReadAsStringAsync().Result}");
                    return errorResult;
                }
            }
        }



        /// <summary>
        /// Joins the column names in table order with plain commas and no quoting; a null table or
        /// one with no columns gives an empty string.
        /// </summary>
        public string GetColumnNamesCsv(DataTable table)
        {
            if (table == null || table.Columns.Count == 0)
                return string.Empty;

            return string.Join(",", table.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
        }

        /// <summary>
        /// Collects audit data for the import: the file name without its directory part, the client
        /// address, the signed-in identity's name, and the clientDate and fileModifiedDate form
        /// fields. The address comes from the first comma-separated entry of X-Forwarded-For when
        /// that header is present, and from UserHostAddress otherwise.
        /// </summary>
        private ExcelImportFileInfo ReadExcelImportFileInfo(HttpPostedFileBase uploadedFile)
        {
            string forwardedFor = Request.Headers["X-Forwarded-For"];
            string clientIp;

            if (!string.IsNullOrWhiteSpace(forwardedFor))
            {
                clientIp = forwardedFor.Split(',')[0].Trim();
            }
            else
            {
                clientIp = Request.UserHostAddress;
            }

            string windowsUserName;

            if (User != null && User.Identity != null)
            {
                windowsUserName = User.Identity.Name;
            }
            else
            {
                windowsUserName = null;
            }

            ExcelImportFileInfo result = new ExcelImportFileInfo();

            // Path.GetFileName strips any directory part the posted file name carries, leaving
            // just the last segment.
            result.FileName = uploadedFile != null ? Path.GetFileName(uploadedFile.FileName) : null;
            result.ClientIP = clientIp;
            result.WindowsUserName = windowsUserName;

            result.ClientDate = ParseFormDate(Request.Form["clientDate"]);
            result.FileModifiedDate = ParseFormDate(Request.Form["fileModifiedDate"]);

            return result;
        }

        /// <summary>
        /// Tries the invariant culture with RoundtripKind first, so an ISO 8601 value ending in Z
        /// keeps DateTimeKind.Utc, and then the server's current culture. Blank or unparsable input
        /// gives null instead of an exception.
        /// </summary>
        private static DateTime? ParseFormDate(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            DateTime result;

            if (DateTime.TryParse(
                value,
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.RoundtripKind,
                out result))
            {
                return result;
            }

            if (DateTime.TryParse(value, out result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Copies each row of Dt into a typed schema for the monthly import and adds fixed values:
        /// ImportStatus 0, ImportType 2, the pakhshId and the inserting user. A column missing from
        /// the source becomes DBNull, or an empty string for the name and code fields. Numeric and
        /// date text goes through the helpers below, which also accept Persian digits.
        /// </summary>
        private static DataTable BuildMonthlyStagingDataTable(DataTable source, int pakhshId, int userId)
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("ImportStatus", typeof(int));
            dt.Columns.Add("ImportType", typeof(int));
            dt.Columns.Add("ForoshDateP", typeof(int));
            dt.Columns.Add("ShomarehFaktor", typeof(string));
            dt.Columns.Add("PakhshID", typeof(int));
            dt.Columns.Add("PakhshMarkazName", typeof(string));
            dt.Columns.Add("ProductCode", typeof(string));
            dt.Columns.Add("ProductName", typeof(string));
            dt.Columns.Add("ForoshNum", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("ForoshFee", typeof(long)).AllowDBNull = true;
            dt.Columns.Add("BargashtNum", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("BargashtFee", typeof(long)).AllowDBNull = true;
            dt.Columns.Add("Gift", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("UnitForoshFee2", typeof(long)).AllowDBNull = true;
            dt.Columns.Add("UnitFeeCalculationMethod2", typeof(byte)).AllowDBNull = true;
            dt.Columns.Add("UnitForoshFee3", typeof(long)).AllowDBNull = true;
            dt.Columns.Add("UnitFeeCalculationMethod3", typeof(byte)).AllowDBNull = true;
            dt.Columns.Add("KhalesNum", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("KhalesFee", typeof(long)).AllowDBNull = true;
            dt.Columns.Add("Region", typeof(string));
            dt.Columns.Add("City", typeof(string));
            dt.Columns.Add(PROVINCE_COLUMN, typeof(string));
            dt.Columns.Add("CustomerCode", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Address", typeof(string));
            dt.Columns.Add("Tel", typeof(string));
            dt.Columns.Add("Lat", typeof(double)).AllowDBNull = true;
            dt.Columns.Add("Lang", typeof(double)).AllowDBNull = true;
            dt.Columns.Add("VisitorName", typeof(string));
            dt.Columns.Add("ExpireDateID", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("BatchNumber", typeof(string));
            dt.Columns.Add("CustomerType", typeof(string));
            dt.Columns.Add("VisitorCode", typeof(string));
            dt.Columns.Add("GLN", typeof(string));
            dt.Columns.Add("HIX", typeof(string));
            dt.Columns.Add("NationalCode", typeof(string));
            dt.Columns.Add("ExcelRecordNumber", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("InsertUserID", typeof(int));

            for (int i = 0; i < source.Rows.Count; i++)
            {
                DataRow src = source.Rows[i];
                DataRow newRow = dt.NewRow();

                newRow["ImportStatus"] = 0;
                newRow["ImportType"] = 2;
                newRow["PakhshID"] = pakhshId;
                newRow["InsertUserID"] = userId;

                // When the source has no usable row number, ExcelRecordNumber falls back to i + 2,
                // counting the header as sheet row 1.
                object excelRecordNumber = ToNullableInt(GetCol(src, "ExcelRecordNumber"));
                newRow["ExcelRecordNumber"] = excelRecordNumber == DBNull.Value ? (object)(i + 2) : excelRecordNumber;

                // ForoshDateP cannot be null in this schema: a missing or unparsable date is
                // stored as 0 through ToRequiredShamsiInt.
                newRow["ForoshDateP"] = ToRequiredShamsiInt(GetCol(src, "ForoshDateP"));
                newRow["ShomarehFaktor"] = ToDbString(GetCol(src, "ShomarehFaktor"));

                newRow["PakhshMarkazName"] = Convert.ToString(GetCol(src, "PakhshMarkazName") ?? "");
                newRow["ProductCode"] = Convert.ToString(GetCol(src, "ProductCode") ?? "");
                newRow["ProductName"] = Convert.ToString(GetCol(src, "ProductName") ?? "");

                newRow["ForoshNum"] = ToNullableInt(GetCol(src, "ForoshNum"));
                newRow["ForoshFee"] = ToNullableLong(GetCol(src, "ForoshFee"));
                newRow["BargashtNum"] = ToNullableInt(GetCol(src, "BargashtNum"));
                newRow["BargashtFee"] = ToNullableLong(GetCol(src, "BargashtFee"));
                newRow["Gift"] = ToNullableInt(GetCol(src, "Gift"));

                // UnitForoshFee2 falls back to a source column named UnitForoshFee, and
                // UnitFeeCalculationMethod2 is filled only when one of the two yielded a value.
                object uff2 = ToNullableLong(GetCol(src, "UnitForoshFee2"));
                if (uff2 == DBNull.Value)
                {
                    uff2 = ToNullableLong(GetCol(src, "UnitForoshFee"));
                }
                
                newRow["UnitForoshFee2"] = uff2;
                if (uff2 != DBNull.Value)
                {
                    newRow["UnitFeeCalculationMethod2"] = (byte)1; // نحوه محاسبه شرکت همیشه 1 است چون ماه قبل هست
                }
                else
                {
                    newRow["UnitFeeCalculationMethod2"] = DBNull.Value;
                }

                newRow["UnitForoshFee3"] = ToNullableLong(GetCol(src, "UnitForoshFee3"));
                newRow["UnitFeeCalculationMethod3"] = ToNullableByte(GetCol(src, "UnitFeeCalculationMethod3"));

                newRow["KhalesNum"] = ToNullableInt(GetCol(src, "KhalesNum"));
                newRow["KhalesFee"] = ToNullableLong(GetCol(src, "KhalesFee"));

                newRow["Region"] = ToDbString(GetCol(src, "Region"));
                newRow["City"] = ToDbString(GetCol(src, "City"));
                newRow[PROVINCE_COLUMN] = ToDbString(GetCol(src, PROVINCE_COLUMN));
                // CustomerCode keeps an empty string rather than DBNull, like PakhshMarkazName,
                // ProductCode and ProductName above.
                newRow["CustomerCode"] = Convert.ToString(GetCol(src, "CustomerCode") ?? "");
                newRow["Name"] = ToDbString(GetCol(src, "Name"));
                newRow["Address"] = ToDbString(GetCol(src, "Address"));
                newRow["Tel"] = ToDbString(GetCol(src, "Tel"));
                newRow["Lat"] = ToNullableDouble(GetCol(src, "Lat"));
                newRow["Lang"] = ToNullableDouble(GetCol(src, "Lang"));
                newRow["VisitorName"] = ToDbString(GetCol(src, "VisitorName"));

                // ExpireDateID accepts text with slash or dash separators and stores it as one
                // integer; unparsable text becomes DBNull.
                newRow["ExpireDateID"] = ToNullableShamsiInt(GetCol(src, "ExpireDateID"));
                newRow["BatchNumber"] = ToDbString(GetCol(src, "BatchNumber"));
                newRow["CustomerType"] = ToDbString(GetCol(src, "CustomerType"));
                newRow["VisitorCode"] = ToDbString(GetCol(src, "VisitorCode"));
                newRow["GLN"] = ToDbString(GetCol(src, "GLN"));
                newRow["HIX"] = ToDbString(GetCol(src, "HIX"));
                newRow["NationalCode"] = ToDbString(GetCol(src, "NationalCode"));

                dt.Rows.Add(newRow);
            }

            return dt;
        }
        /// <summary>
        /// Daily counterpart of the monthly builder. It writes a smaller typed schema holding stock
        /// quantities, expiry and batch, and stamps foroshDailyDateId into PakhshMojodiDateID on
        /// every row. The fixed ImportStatus, ImportType, PakhshID, user and row-number rules are
        /// the same as in the monthly builder.
        /// </summary>
        private static DataTable BuildDailyStagingDataTable(
            DataTable source,
            int pakhshId,
            int foroshDailyDateId,
            int userId)
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("ImportStatus", typeof(int));
            dt.Columns.Add("ImportType", typeof(int));                 
            dt.Columns.Add("PakhshMojodiDateID", typeof(int));         
            dt.Columns.Add("PakhshID", typeof(int));
            dt.Columns.Add("PakhshMarkazName", typeof(string));
            dt.Columns.Add("ProductCode", typeof(string));
            dt.Columns.Add("ProductName", typeof(string));

            dt.Columns.Add("Mojodi", typeof(int)).AllowDBNull = true;          // سالم
            dt.Columns.Add("Mojodi_DarRah", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("Mojodi_Zayeat", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("Mojodi_AzadNashode", typeof(int)).AllowDBNull = true;

            dt.Columns.Add("ExpireDateID", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("BatchNumber", typeof(string));

            dt.Columns.Add("ExcelRecordNumber", typeof(int)).AllowDBNull = true;
            dt.Columns.Add("InsertUserID", typeof(int));

            for (int i = 0; i < source.Rows.Count; i++)
            {
                DataRow src = source.Rows[i];
                DataRow r = dt.NewRow();

                // مقادیر ثابت
                r["ImportType"] = 2;
                r["PakhshMojodiDateID"] = foroshDailyDateId; // تاریخ روزانه

                r["ImportStatus"] = 0;
                r["PakhshID"] = pakhshId;
                r["InsertUserID"] = userId;
                object excelRecordNumberDaily = ToNullableInt(GetCol(src, "ExcelRecordNumber"));
                r["ExcelRecordNumber"] = excelRecordNumberDaily == DBNull.Value ? (object)(i + 2) : excelRecordNumberDaily;

                // نام‌ها
                r["PakhshMarkazName"] = Convert.ToString(GetCol(src, "PakhshMarkazName") ?? "");
                r["ProductCode"] = Convert.ToString(GetCol(src, "ProductCode") ?? "");
                r["ProductName"] = Convert.ToString(GetCol(src, "ProductName") ?? "");

                // موجودی‌ها
                object mojodi = ToNullableInt(GetCol(src, "Mojodi"));
                // When Mojodi is absent or unparsable, the value is taken from MojoodiNum, the
                // column the 149 validation checks.
                if (mojodi == DBNull.Value)
                {
                    // پشتیبانی از نام قدیمی
                    mojodi = ToNullableInt(GetCol(src, "MojoodiNum"));
                }

                r["Mojodi"] = mojodi;
                r["Mojodi_DarRah"] = ToNullableInt(GetCol(src, "Mojodi_DarRah"));
                r["Mojodi_Zayeat"] = ToNullableInt(GetCol(src, "Mojodi_Zayeat"));
                r["Mojodi_AzadNashode"] = ToNullableInt(GetCol(src, "Mojodi_AzadNashode"));

                // انقضا / ترک
                r["ExpireDateID"] = ToNullableShamsiInt(GetCol(src, "ExpireDateID"));
                r["BatchNumber"] = ToDbString(GetCol(src, "BatchNumber"));

                dt.Rows.Add(r);
            }

            return dt;
        }

        #region Private conversion / guard helpers

        /// <summary>
        /// Returns null for a null row, a row without a table, a missing column or a DBNull cell,
        /// so callers can treat every kind of absence alike with ?? or a null test.
        /// </summary>
        private static object GetCol(DataRow row, string name)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(name))
                return null;

            object value = row[name];
            if (value == null || value == DBNull.Value)
                return null;

            return value;
        }

        /// <summary>
        /// Maps Extended Arabic-Indic digits U+06F0 to U+06F9 to ASCII by their offset, so ۱۲۳
        /// becomes 123. Arabic-Indic digits U+0660 to U+0669 and all other characters are left
        /// unchanged, and null or empty input is returned as is.
        /// </summary>
        private static string ToEnglishDigits(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // ارقام فارسی ۰-۹ مقدارهای ۱۷۷۶ تا ۱۷۸۵
                if (chars[i] >= '\u06F0' && chars[i] <= '\u06F9')
                    chars[i] = (char)('0' + (chars[i] - '\u06F0'));
            }

            return new string(chars);
        }

        /// <summary>
        /// Returns 0 wherever ToNullableShamsiInt would return DBNull.
        /// </summary>
        private static int ToRequiredShamsiInt(object value)
        {
            object result = ToNullableShamsiInt(value);
            if (result == DBNull.Value)
                return 0;

            return Convert.ToInt32(result);
        }

        /// <summary>
        /// Removes slashes and dashes and parses the remainder as an int, so yyyy/mm/dd or
        /// yyyy-mm-dd becomes yyyymmdd. Text that still holds other characters, such as a time part
        /// after a space, gives DBNull.
        /// </summary>
        private static object ToNullableShamsiInt(object value)
        {
            if (value == null)
                return DBNull.Value;

            string s = ToEnglishDigits(Convert.ToString(value));
            s = s.Replace("/", "").Replace("-", "").Trim();

            if (string.IsNullOrEmpty(s))
                return DBNull.Value;

            int result;
            if (int.TryParse(s, out result))
                return result;

            return DBNull.Value;
        }

        /// <summary>
        /// Tries int first, then double in the invariant culture, truncated toward zero. 12.9 gives
        /// 12, and 1,234 fails the int parse but reads as 1234 because NumberStyles.Any allows
        /// thousands separators. Empty or unparsable text gives DBNull.
        /// </summary>
        private static object ToNullableInt(object value)
        {
            if (value == null)
                return DBNull.Value;

            string s = ToEnglishDigits(Convert.ToString(value)).Trim();
            if (s == "")
                return DBNull.Value;

            int result;
            if (int.TryParse(s, out result))
                return result;

            double d;
            if (double.TryParse(s, System.Globalization.NumberStyles.Any,
                                System.Globalization.CultureInfo.InvariantCulture, out d))
                return (int)d;

            return DBNull.Value;
        }

        /// <summary>
        /// Follows the same steps as ToNullableInt but with long, so totals beyond the int range
        /// keep their value.
        /// </summary>
        private static object ToNullableLong(object value)
        {
            if (value == null)
                return DBNull.Value;

            string s = ToEnglishDigits(Convert.ToString(value)).Trim();
            if (s == "")
                return DBNull.Value;

            long result;
            if (long.TryParse(s, out result))
                return result;

            double d;
            if (double.TryParse(s, System.Globalization.NumberStyles.Any,
                                System.Globalization.CultureInfo.InvariantCulture, out d))
                return (long)d;

            return DBNull.Value;
        }

        /// <summary>
        /// Accepts only whole numbers from 0 to 255 and has no decimal fallback, so 1.0 or 300 give
        /// DBNull.
        /// </summary>
        private static object ToNullableByte(object value)
        {
            if (value == null)
                return DBNull.Value;

            string s = ToEnglishDigits(Convert.ToString(value)).Trim();
            if (s == "")
                return DBNull.Value;

            byte result;
            if (byte.TryParse(s, out result))
                return result;

            return DBNull.Value;
        }

        /// <summary>
        /// Parses with NumberStyles.Any in the invariant culture, so the decimal mark must be a
        /// point: 35.7 stays 35.7, while 35,7 reads as 357.
        /// </summary>
        private static object ToNullableDouble(object value)
        {
            if (value == null)
                return DBNull.Value;

            string s = ToEnglishDigits(Convert.ToString(value)).Trim();
            if (s == "")
                return DBNull.Value;

            double result;
            if (double.TryParse(s, System.Globalization.NumberStyles.Any,
                                System.Globalization.CultureInfo.InvariantCulture, out result))
                return result;

            return DBNull.Value;
        }

        /// <summary>
        /// Null, empty or whitespace-only values become DBNull; any other value is stored as its
        /// string form without trimming.
        /// </summary>
        private static object ToDbString(object value)
        {
            if (value == null)
                return DBNull.Value;

            string s = Convert.ToString(value);
            if (string.IsNullOrWhiteSpace(s))
                return DBNull.Value;

            return s;
        }

        #endregion
    }
}
