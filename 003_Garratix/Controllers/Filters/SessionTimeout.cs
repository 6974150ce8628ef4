/*
 * Two Web API action filters run before a controller action. FetchHistory writes a fetch-log row
 * through the SP_MW_AddFetchLog stored procedure for actions that take a UserID argument.
 * SessionTimeout answers 401 Unauthorized when a request has no HttpRequestType header and no
 * signed-in user name.
 */
namespace Garratix.Controllers.Filters
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Net;
    using System.Net.Http;
    using System.Web;
    using System.Web.Http.Controllers;
    using System.Web.Http.Filters;
    public class FetchHistory : ActionFilterAttribute
    {
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString()))
            {
                try
                {

                    string actionName = actionContext.ActionDescriptor.ActionName;
                    // Reading ActionArguments by key throws when the action has no UserID
                    // parameter. The empty catch absorbs that, along with any database error
                    // inside the try, so a failed log write does not stop the action.
                    // CreateGPSPoint calls are never logged.
                    if (actionContext.ActionArguments["UserID"] != null && actionName != "CreateGPSPoint")
                    {
                        conn.Open();
                        var cmd = new SqlCommand("SP_MW_AddFetchLog", conn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add(new SqlParameter("@UserID", actionContext.ActionArguments["UserID"]));
                        cmd.Parameters.Add(new SqlParameter("@ActionName", actionName));


                        var data = cmd.ExecuteReader();
                    }

                }
                catch (System.Exception)
                {

                }

            }
        }
    }
    public class SessionTimeout : ActionFilterAttribute
    {
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            IEnumerable<string> headerValues;
            // Setting Response here ends the pipeline before the action runs. A request that
            // carries the header passes whatever its login state.
            if (!actionContext.Request.Headers.TryGetValues("HttpRequestType", out headerValues)
                && HttpContext.Current.User.Identity.Name == "")
            {
                actionContext.Response = actionContext.Request
                    .CreateResponse(HttpStatusCode.Unauthorized);
            }
        }
    }

}
