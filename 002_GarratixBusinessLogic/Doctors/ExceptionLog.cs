/*
 * Records one logged error keyed by ExceptionLogID on top of BaseEntity. It holds the SpName, the
 * error message, an optional user id and timestamp, class and function names, a JSONValue text and
 * a URL.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    #region [1]
    public partial class ExceptionLog : BaseEntity
    {
        [Key]
        public int ExceptionLogID { get; set; }
        #region [Info Class]
        public string SpName { get; set; }
        public string ErrorMessage { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<System.DateTime> LogDateTime { get; set; }
        public string ClassName { get; set; }
        public string FunctionName { get; set; }
        public string JSONValue { get; set; }
        public string URL { get; set; }
        #endregion [Info Class]
    }
    #endregion [1]
}
