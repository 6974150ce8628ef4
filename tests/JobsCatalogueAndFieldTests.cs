using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Garratix.Controllers;
using Xunit;

namespace Garratix.Tests
{
    // Tours, warehouse, Excel imports, routes, products, distribution, geography, look-ups, grades, costs, forms.
    // Each job's call goes through its action, its service and the model, and stops only at SqlClient's connection.
    public class JobsCatalogueAndFieldTests
    {
        [Fact]
        public void Tours_CreateTourReachesTheTourInsertProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiTour/CreateTour", "{\"Name\":\"t\",\"StartDateID\":\"14030101\",\"EndDateID\":\"14030130\",\"WorkDayNum\":\"20\",\"IsActive\":true,\"TourDesc\":\"\"}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_Tour_Ins");
        }

        [Fact]
        public void Warehouse_CreateResidReachesTheReceiptProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiBase/CreateResid", "{\"AnbarID\":1,\"PakhshMarkazID\":2,\"PakhshID\":3,\"TarikhFormIDStr\":\"1403/01/05\",\"kardexSatrDetailsStr\":\"5,10\"}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_Resid_Ins");
        }

        [Fact]
        public void ExcelImport_ForoshSheetIsReadThenReachesTheDistributorColumnMapping()
        {
            Site.Request(7);
            // Any placing of Site.Start before Site.Request would be undone by the new
            // HttpContext.
            Site.Start(); // after the request: it puts back the site's configuration that the new HttpContext swapped out
            // sheetNumber 0 picks the workbook's only sheet.
            var form = new NameValueCollection { { "sheetNumber", "0" }, { "pakhshID", "3" }, { "foroshTypeID", "148" } };
            var import = new ImportController();
            import.ControllerContext = new ControllerContext(new Upload(form), new RouteData(), import);

            // The workbook is read first. A SqlException thrown from inside
            // GetForoshMappingColumnsColName shows that reading succeeded and that this lookup was
            // the first database call.
            var error = Assert.Throws<EntityException>(() => import._ExecuteOpration(new Workbook("forosh.xlsx", Xlsx("ProductCode", "7001"))));
            Assert.IsType<SqlException>(error.InnerException);
            Assert.Contains("CmnService.GetForoshMappingColumnsColName", error.StackTrace);
        }

        [Fact]
        public void ExcelImport_FileAddShowsTheRowsAroundABlankRow()
        {
            Site.Request(7);
            Site.Start();
            var import = new ImportController();
            import.ControllerContext = new ControllerContext(new Upload(new NameValueCollection { { "sheetNumber", "0" } }), new RouteData(), import);

            // The null value leaves row 4 out of the sheet, so data sits in rows 2, 3 and 5.
            var shown = Assert.IsType<PartialViewResult>(import.FileAdd(new Workbook("forosh.xlsx", Xlsx("ProductCode", "7001", "7002", null, "7004"))));

            var table = Assert.IsType<DataTable>(shown.Model);
            // The gap is dropped and the rest keep sheet order.
            Assert.Equal(new[] { "7001", "7002", "7004" }, table.Rows.Cast<DataRow>().Select(row => row["ProductCode"].ToString()));
            // The count covers data rows only, not the header or the missing row.
            Assert.Equal(3, import.ViewBag.RowCount);
        }

        [Fact]
        public void Routes_SearchRouteReachesTheRouteSearchProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiBase/SearchRoute", "{\"Name\":\"r\",\"DoctorIDs\":\"\",\"DarokhaneIDs\":\"\",\"IsActive\":1,\"StartIndex\":0,\"RecordNum\":10}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_Route_Search");
        }

        [Fact]
        public void Products_GetProductTreeReachesTheProductTreeProcedure()
        {
            Site.Request(7);
            Site.AssertReachesSqlServer(Site.Post("WebAPI/ApiBase/GetProductTree"), "GarratixObjectContext.SP_MW_GetProductTree");
        }

        [Fact]
        public void Distribution_CreatePakhshReachesThePakhshInsertProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiBase/CreatePakhsh", "{\"Name\":\"p\",\"Code\":\"12\",\"Address\":\"\",\"Tel\":\"\",\"Website\":\"\",\"Email\":\"\",\"IsActive\":true,\"IsCodeUnique\":true}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_Pakhsh_Ins");
        }

        [Fact]
        public void Geography_GetLocationTreeReachesTheLocationTreeProcedure()
        {
            Site.Request(7);
            Site.AssertReachesSqlServer(Site.Post("WebAPI/ApiBase/GetLocationTree"), "GarratixObjectContext.SP_MW_GetLocationTree");
        }

        [Fact]
        public void LookUps_GetSkillTreeReachesTheSkillTreeProcedure()
        {
            Site.Request(7);
            Site.AssertReachesSqlServer(Site.Post("WebAPI/ApiBase/GetSkillTree"), "GarratixObjectContext.SP_MW_GetFullSkillTree");
        }

        [Fact]
        public void Grades_DoctorProductGradeInsUpReachesTheGradeProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiEntity/DoctorProductGradeInsUp", "{\"doctorId\":5,\"doctorProductGradesStr\":\"1,2/\"}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_DoctorProductGrade_InsUpDel");
        }

        [Fact]
        public void Costs_CreateCostUserReachesTheCostClaimProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiCost/CreateCostUser", "{\"UserID\":7,\"CostID\":2,\"CostDateID\":14030105,\"LocationID\":null,\"CalcTypeID\":null,\"Amount\":50000,\"Description\":\"taxi\",\"Status\":0,\"StatusComment\":\"\"}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_CostUser_Ins");
        }

        [Fact]
        public void Forms_GetFilledFormListReachesTheFilledFormsProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiForm/GetFilledFormList", "{\"entityObjectId\":5,\"entityId\":1}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_Forms_Filled_ByEntityObjectID");
        }

        // A one-sheet .xlsx workbook: a header row and a data row of inline strings for each value (none for a null:
        // a blank row).
        private static byte[] Xlsx(string header, params string[] values)
        {
            var rows = new StringBuilder();
            // The header takes row 1, so value i goes to cell A(i+2): values 0, 1 and 3 land in
            // A2, A3 and A5. A null writes no row, which leaves a gap in the numbering.
            for (var i = 0; i < values.Length; i++)
                if (values[i] != null)
                    rows.Append("<row r=\"" + (i + 2) + "\"><c r=\"A" + (i + 2) + "\" t=\"inlineStr\"><is><t>" + values[i] + "</t></is></c></row>");
            var memory = new MemoryStream();
            using (var zip = new ZipArchive(memory, ZipArchiveMode.Create))
            {
                // Only the workbook, its relationships and one sheet are written. The cells use
                // inline strings, so no shared-strings part is needed.
                Entry(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Forosh\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Entry(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Entry(zip, "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
                    + "<row r=\"1\"><c r=\"A1\" t=\"inlineStr\"><is><t>" + header + "</t></is></c></row>"
                    + rows + "</sheetData></worksheet>");
            }
            // This is read after the using block because ZipArchive writes its central directory
            // only when disposed. ToArray still works on the MemoryStream that disposal closed.
            return memory.ToArray();
        }

        private static void Entry(ZipArchive zip, string name, string xml)
        {
            // UTF8Encoding(false) writes each part without a byte order mark.
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(xml);
        }

        // The posted form of an upload page: its fields and the file.
        private class Upload : HttpContextBase
        {
            private readonly HttpRequestBase _request;

            /// <summary>
            /// Only Request, and on it only Form, are overridden. Any other member the controller
            /// touches throws NotImplementedException from the base class.
            /// </summary>
            public Upload(NameValueCollection form)
            {
                _request = new UploadRequest(form);
            }

            public override HttpRequestBase Request => _request;

            private class UploadRequest : HttpRequestBase
            {
                private readonly NameValueCollection _form;

                public UploadRequest(NameValueCollection form)
                {
                    _form = form;
                }

                public override NameValueCollection Form => _form;
            }
        }

        /// <summary>
        /// The uploaded file, reduced to its name, its length and its bytes.
        /// </summary>
        private class Workbook : HttpPostedFileBase
        {
            private readonly string _name;
            private readonly byte[] _bytes;

            public Workbook(string name, byte[] bytes)
            {
                _name = name;
                _bytes = bytes;
            }

            public override string FileName => _name;
            public override int ContentLength => _bytes.Length;
            /// <summary>
            /// A new stream on every read, so each reader starts at byte 0 and disposing one does
            /// not affect the next.
            /// </summary>
            public override Stream InputStream => new MemoryStream(_bytes);
        }
    }
}
