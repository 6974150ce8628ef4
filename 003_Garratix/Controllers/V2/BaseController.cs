/*
 * Gives the v2 API controllers JSON response helpers and a shared request check. Each helper
 * builds an HttpResponseMessage with UTF-8 application/json content and passes it to
 * ResponseMessage, so the status and body are exactly as given. String messages go under an error
 * or msg key, and object arguments are serialized with Json.NET.
 */
namespace Garratix.Controllers.V2
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Web.Http;
    using Newtonsoft.Json;
    using BusinessLogic.App;
    using BusinessLogic.Doctors;
    using BusinessLogic.Infrastructure;
    using BusinessLogic.Profile;
    using Common.Utils;
    using API.DTO;
    using API.DTO.V2;
    using System.Web.Http.ModelBinding;
    public class BaseController : ApiController
    {
        protected IHttpActionResult NotFound(string message)
        {
            var response = new HttpResponseMessage(System.Net.HttpStatusCode.NotFound)
            {
                Content = new StringContent("{\"error\": \"" + message + "\"}", Encoding.UTF8, "application/json")

            };
            return ResponseMessage(response);
        }
        /// <summary>
        /// A string argument resolves to this non-generic overload, which wraps the text as msg.
        /// Other argument types still reach ApiController's generic Ok.
        /// </summary>
        protected IHttpActionResult Ok(string message, System.Net.HttpStatusCode statusCode = HttpStatusCode.OK)
        {
            var response = new HttpResponseMessage(statusCode)
            {
                Content = new StringContent("{\"msg\": \"" + message + "\"}", Encoding.UTF8, "application/json")

            };
            return ResponseMessage(response);
        }
        protected IHttpActionResult BadRequest(string message, System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest)
        {
            var response = new HttpResponseMessage(statusCode)
            {
                Content = new StringContent("{\"error\": \"" + message + "\"}", Encoding.UTF8, "application/json")
            };
            return ResponseMessage(response);
        }
        protected IHttpActionResult BadRequest(object errorContent, System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest)
        {
            var jsonError = JsonConvert.SerializeObject(errorContent);
            var response = new HttpResponseMessage(statusCode)
            {
                Content = new StringContent(jsonError, Encoding.UTF8, "application/json")
            };
            return ResponseMessage(response);
        }
        /// <summary>
        /// Serializes an anonymous object, so the body has two keys: error and details.
        /// </summary>
        protected IHttpActionResult BadRequest(string errorMessage, object errorDetails, System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest)
        {
            var jsonError = JsonConvert.SerializeObject(new { error = errorMessage, details = errorDetails });
            var response = new HttpResponseMessage(statusCode)
            {
                Content = new StringContent(jsonError, Encoding.UTF8, "application/json")
            };
            return ResponseMessage(response);
        }
        /// <summary>
        /// Returns null when the request passes, and callers test for null. Otherwise it returns a
        /// ready 400 response.
        /// </summary>
        protected IHttpActionResult ValidateRequestError(object payload)
        {
            if (payload == null)
            {
                // A missing or unreadable body binds as null, so an empty POST is caught before
                // ModelState is read.
                return BadRequest("پارامتر های درخواست خالی می باشند!");
            }

            if (!ModelState.IsValid)
            {

                var errorsDictionary = new Dictionary<string, List<string>>();

                foreach (var key in ModelState.Keys)
                {
                    var error = ModelState[key];
                    // Keys arrive as parameter.property, so request.Username becomes Username. For
                    // a deeper key such as a.b.c only b is kept, and a key without a dot is used
                    // whole; keys that shorten to the same name overwrite each other.
                    var errorKey = key.IndexOf('.') >= 0 ? key.Split('.')[1] : key;
                    if (error.Errors.Count > 0)
                    {
                        errorsDictionary[errorKey] = error.Errors.Select(e => e.ErrorMessage).ToList();
                    }
                }
                // The grouped messages are wrapped in Response and sent through the object
                // overload of BadRequest.
                var response = new Response<Dictionary<string, List<string>>>(errorsDictionary);
                return BadRequest(response);
            }
            return null;
        }
    }
}
