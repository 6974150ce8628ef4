/*
 * Imports an uploaded partner stock-card spreadsheet. The chosen sheet of an .xls or .xlsx file is
 * read with its first row as headers. The columns named by stored definitions are copied into a
 * new table, blank rows are dropped, and the remaining rows get today's date ID and the current
 * user. That table is then bulk-inserted. The view receives the sheet itself, cut to a preview
 * when it has more than 500 rows, or an error when the file is absent, has another extension, or
 * the insert returns a result.
 */
using Excel;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Pages;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace Garratix.Controllers
{
    public class AnbarController : Controller
    {
        // GET: Anbar
        [MyAuthorize]
        public ActionResult Kardex_Hamkaran()
        {
            return View();

        }

        [Authorize]
        [HttpPost]
        [OutputCache(Duration = 0, NoStore = true)]
        public ActionResult FileHamkaranAdd(HttpPostedFileBase file)
        {
            // Selects the sheet by zero-based index into the workbook's tables; it stays 0 unless
            // the form posts a sheetNumber.
            int sheetnumber = 0;
            DataTable dtnew = new DataTable();
            DataTable dt = new DataTable();
            // If the form has fields but no sheetNumber, Convert.ToInt32 of null gives 0, so the
            // first sheet is still used.
            if (Request.Form.Count != 0)
            { sheetnumber = Convert.ToInt32(Request.Form["sheetNumber"]); }
            if (file != null && file.ContentLength > 0)
            {
                Stream stream = file.InputStream;
                IExcelDataReader reader = null;
                if (file.FileName.EndsWith(".xls"))
                {
                    reader = ExcelReaderFactory.CreateBinaryReader(stream);
                }
                else if (file.FileName.EndsWith(".xlsx"))
                {
                    reader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                }
                else
                {
                    ViewBag.Error = "این فرمت فایل صحیح نمی باشد";
                    return PartialView("_ShowHamkaranFile", null);
                }
                // The first row's cells become column names, and the definition names below are
                // looked up among them.
                reader.IsFirstRowAsColumnNames = true;

                DataSet result = reader.AsDataSet();
                if (result == null)
                {
                    return PartialView("_ShowHamkaranFile", result);
                }
                dt = result.Tables[sheetnumber];
                // Rows.Add(i) fills only this leading column, so each new row starts with its
                // sheet row index.
                dtnew.Columns.Add("Kardex_HamkaranID", typeof(int)).SetOrdinal(0);

                dt.Columns.Add("InsertDateID", typeof(int));
                dt.Columns.Add("InsertUserID", typeof(int));
                reader.Close();

                // Strips newlines and spaces from header names, so a header such as "A B" matches
                // a definition named "AB".
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if ((dt).Columns[i].ColumnName.Contains("\n"))
                        dt.Columns[i].ColumnName = dt.Columns[i].ColumnName.Replace("\n", string.Empty);
                    dt.Columns[i].ColumnName = dt.Columns[i].ColumnName.Replace(" ", string.Empty);
                }
                // Each child definition of ID 152 names one column to copy. If a name is not among
                // the sheet's headers, the row indexer throws.
                var defs = IoC.Resolve<ICmnService>().GetAllChildDefinitionByIDOrderVal1(152);
                foreach (Definition def in defs)
                {

                    dtnew.Columns.Add(def.EName);
                }
                // Each sheet row becomes a row at the same index in dtnew, so the two tables stay
                // aligned until the blank-row pass.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dtnew.Rows.Add(i);
                    foreach (Definition def in defs)
                    {
                        dtnew.Rows[i][def.EName] = dt.Rows[i][def.EName];
                    }
                }
                List<DataColumn> todelete = new List<DataColumn>();
                int maxcount = 0;

                // maxcount only feeds ViewBag.RowCountShow and picks the preview branch; every
                // non-blank row still reaches the bulk insert.
                if (result.Tables[sheetnumber].Rows.Count > 500)
                {
                    maxcount = 500;
                }
                else
                {
                    maxcount = dtnew.Rows.Count;
                }
                int i2 = 0;
                int totalcount = result.Tables[sheetnumber].Rows.Count;
                // Rows just added are in the Added state, so Delete removes them from the
                // collection at once. i2 counts those removals, so i - i2 still points at the row
                // that matches sheet row i. For example, if sheet row 2 is blank, sheet row 3 is
                // then found at dtnew index 2.
                for (int i = 0; i < totalcount; i++)
                {
                    if (IoC.Resolve<ICmnService>().AreRowEmpty(result.Tables[sheetnumber].Rows[i]))
                    {
                        dtnew.Rows[i - i2].Delete();
                        i2++;
                    }
                    else
                    {
                        DateTime todayDate = DateTime.Now;
                        dtnew.Rows[i - i2]["InsertDateID"] = IoC.Resolve<IDoctorService>().GetPersianDateID(todayDate);

                        dtnew.Rows[i - i2]["InsertUserID"] = GarratixContext.Current.User.UserID;
                    }
                }
                // Columns named with the "Column" prefix are collected first and removed
                // afterwards, so no column is skipped by a removal during the index loop.
                for (int i = 0; i < result.Tables[sheetnumber].Columns.Count; i++)
                {
                    if (result.Tables[sheetnumber].Columns[i].ColumnName.StartsWith("Column"))
                    {
                        todelete.Add(result.Tables[sheetnumber].Columns[i]);
                    }
                }
                foreach (var column in todelete)
                {
                    result.Tables[sheetnumber].Columns.Remove(column.ColumnName.ToString());

                }
                // The counts for the view come from the pruned sheet table, not from the inserted
                // table.
                result.Tables[sheetnumber].AcceptChanges();
                ViewBag.ColCount = result.Tables[sheetnumber].Columns.Count;
                ViewBag.RowCount = result.Tables[sheetnumber].Rows.Count;
                ViewBag.RowCountShow = maxcount;
                ViewBag.Error = "";
                // A non-null return from the bulk insert is handled as a failure: an error is
                // added and no table is shown.
                if (IoC.Resolve<ICmnService>().bulkInsert_HamkaranKardex(dtnew) != null)
                {
                    ModelState.AddModelError("File", "لطفا فایل خود را انتخاب نمایید");
                    return PartialView("_ShowHamkaranFile", null);
                }
                else {
                    if (maxcount == 500)
                    {
                        // Keeps rows with index 0 through 500, so this preview holds 501 rows.
                        DataTable newdt = result.Tables[sheetnumber].AsEnumerable().Where((row, index) => index <= 500).CopyToDataTable();

                        return PartialView("_ShowHamkaranFile", newdt);

                    }
                    else {
                        return PartialView("_ShowHamkaranFile", result.Tables[sheetnumber]);

                    }
                    
                }
                
            }
            else
            {
                // With no file or an empty one, the error goes to ModelState, and the partial view
                // named after this action is returned with no model.
                ModelState.AddModelError("File", "لطفا فایل خود را انتخاب نمایید");
                return PartialView((string)null);

            }

            

        }

    }
}
