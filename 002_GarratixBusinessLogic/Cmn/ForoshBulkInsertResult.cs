/*
 * Holds details about an imported Excel file, and the outcome of a Forosh bulk insert as an error
 * list plus an ExcelImportFileID.
 */
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Cmn
{
    public class ExcelImportFileInfo
    {
        public string FileName { get; set; }
        public string ClientIP { get; set; }
        public string WindowsUserName { get; set; }
        /// <summary>
        /// ClientDate and FileModifiedDate are nullable, so either may be absent.
        /// </summary>
        public System.Nullable<System.DateTime> ClientDate { get; set; }
        public System.Nullable<System.DateTime> FileModifiedDate { get; set; }
    }

    public class ForoshBulkInsertResult
    {
        /// <summary>
        /// The constructor creates an empty Errors list, so callers can add to it or count it with
        /// no null check, until the setter assigns null.
        /// </summary>
        public ForoshBulkInsertResult()
        {
            Errors = new List<ForoshImport_Errors>();
        }
        public List<ForoshImport_Errors> Errors { get; set; }
        public int ExcelImportFileID { get; set; }
    }
}
