using System;
using System.Web;
using Garratix.BusinessLogic.App;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic
{
    /// <summary>
    /// The context of the running request: the logged in user of the web pages and the users of the mobile devices.
    /// </summary>
    public class GarratixContext
    {
        private const string CONTEXT_KEY = "Garratix.GarratixContext";

        /// <summary>
        /// Outside a request, each thread keeps one context for the thread's lifetime. Pool threads
        /// reuse it across work items.
        /// </summary>
        [ThreadStatic]
        private static GarratixContext _threadContext;

        private User _user;

        /// <summary>
        /// Gets the context of the current request (of the current thread outside a request).
        /// </summary>
        public static GarratixContext Current
        {
            get
            {
                if (HttpContext.Current == null)
                {
                    if (_threadContext == null)
                        _threadContext = new GarratixContext();
                    return _threadContext;
                }

                // Inside a request, the context is kept in HttpContext.Items, so each request gets
                // its own.
                var context = HttpContext.Current.Items[CONTEXT_KEY] as GarratixContext;
                if (context == null)
                {
                    context = new GarratixContext();
                    HttpContext.Current.Items[CONTEXT_KEY] = context;
                }
                return context;
            }
        }

        /// <summary>
        /// Gets the logged in user of the web pages (the forms authentication name is the user id); null when nobody is logged in.
        /// </summary>
        public User User
        {
            get
            {
                // Only a found user is cached. A null from GetUserById is looked up again on the
                // next read.
                if (_user == null)
                {
                    var httpContext = HttpContext.Current;
                    if (httpContext == null || httpContext.User == null || !httpContext.User.Identity.IsAuthenticated)
                        return null;

                    // A name that is not an int throws FormatException.
                    _user = IoC.Resolve<IUserService>().GetUserById(int.Parse(httpContext.User.Identity.Name));
                }
                return _user;
            }
        }

        /// <summary>
        /// Gets the user of a mobile device token; an empty token gives the logged in user of the web pages.
        /// </summary>
        /// <param name="deviceToken">Device token</param>
        public User GetUser(string deviceToken)
        {
            if (string.IsNullOrEmpty(deviceToken))
                return User;

            // Not cached: every call resolves the token and loads the user again.
            return IoC.Resolve<IUserService>().GetUserById(IoC.Resolve<IAppService>().ResolveUserID(deviceToken));
        }
    }
}
