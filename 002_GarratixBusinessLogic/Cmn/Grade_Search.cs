/*
 * Holds the GradeID, Name and IsActive values of one grade as settable properties; the type has no
 * logic.
 */
using Garratix.Common.Utils;
using Garratix.BusinessLogic.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using Dapper;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Cmn
{
    public class Grade_Search
    {

        public int GradeID { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }  
}
