/*
 * One user action entry with an optional user id and its time kept as text.
 */
using System.Web;

namespace Garratix.BusinessLogic.App
{
    public class FetchLog
    {
        public int? UserID { get; set; }
        public string UserName { get; set; }
        public string ActionName { get; set; }
        public string LogTime { get; set; }
    }
}
