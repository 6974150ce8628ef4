/*
 * One translation entry that pairs a text key with its translated value under a numeric id.
 */
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using Garratix.BusinessLogic.Data;
using Newtonsoft.Json;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.ActionPlans;

namespace Garratix.BusinessLogic.App
{
    public class i18n
    {
        public int i18nID { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
