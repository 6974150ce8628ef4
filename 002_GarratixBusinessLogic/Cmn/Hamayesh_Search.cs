/*
 * Holds one Hamayesh row: HamayeshID, Name, HamayeshDesc and IsActive, plus a start and an end
 * date each kept twice, once as a nullable int ID and once as a string.
 */
using System;
using Garratix.Common.Utils;
using Garratix.BusinessLogic.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using Dapper;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Cmn
{
    public class Hamayesh_Search
    {

        public int HamayeshID { get; set; }
        public string Name { get; set; }       
        public Nullable<int> StartDateID { get; set; }
        public string StartDateP { get; set; }
        public Nullable<int> EndDateID { get; set; }
        public string EndDateP { get; set; }        
        public string HamayeshDesc { get; set; }
        public bool IsActive { get; set; }
    }  
}
