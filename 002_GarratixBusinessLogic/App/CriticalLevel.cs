/*
 * Pairs an API key string with an integer criticality under a numeric id.
 */
using System.Web;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.App
{
    public class CriticalLevel
    {
        public int CriticalLevelID { get; set; }
        public string APIKey { get; set; }
        public int Criticality { get; set; }
       
    }
}
