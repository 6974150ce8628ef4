using System;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Rs
{
    /// <summary>
    /// Gives the resources (the rows of each kind) a user may see, from the user's resource row (UserRes).
    /// </summary>
    public class ResourceManager : IResourceManager
    {
        /// <summary>
        /// This clause matches no row. It is written into every non-"In" property when the user has
        /// no resource row. TourResource.TourWhereArr compares against the same literal, so the two
        /// must stay equal.
        /// </summary>
        private const string NO_RESOURCE = "1=0";

        private readonly ICacheManager _cacheManager;

        public ResourceManager()
        {
            _cacheManager = new AppStaticCache();
        }

        /// <summary>
        /// Gets the cache manager of the resources.
        /// </summary>
        public ICacheManager CacheManager
        {
            get { return _cacheManager; }
        }

        /// <summary>
        /// Gets the resources of the logged in user of the web pages.
        /// </summary>
        public T GetResManager<T>() where T : ResourceBase
        {
            // Needs a logged-in user in GarratixContext.Current.
            return GetResManager<T>(GarratixContext.Current.User.UserID);
        }

        /// <summary>
        /// Gets the resources of the user of a mobile device token (an empty token: the logged in user).
        /// </summary>
        public T GetResManager<T>(string token) where T : ResourceBase
        {
            // The token is resolved through GetUser, so a token with no user fails there before
            // any resource is read.
            return GetResManager<T>(GarratixContext.Current.GetUser(token).UserID);
        }

        /// <summary>
        /// Gets the resources of a user: each XWhere / XWhereIn of the resource is taken from the user's resource row;
        /// a resource that has only an XWhere takes XWhereProp (the id list when all are allowed). No row: no resource.
        /// </summary>
        public T GetResManager<T>(int userId) where T : ResourceBase
        {
            var userRes = IoC.Resolve<IUserService>().GetAllUserResByUserId(userId);
            // T needs a public parameterless constructor, or Activator.CreateInstance throws.
            var resource = Activator.CreateInstance<T>();
            foreach (var property in typeof(T).GetProperties())
            {
                // Read-only properties such as TourWhereArr are computed from the others and get
                // nothing here.
                if (!property.CanWrite)
                    continue;

                var name = property.Name;
                // A property X with no sibling XIn reads UserRes.XProp. XIn, and an X that has an
                // XIn, read the same name. For TourResource, TourWhere reads UserRes.TourWhere and
                // TourWhereIn reads UserRes.TourWhereIn. UserRes must have every looked-up
                // property, or GetProperty returns null and the read throws.
                if (!name.EndsWith("In") && typeof(T).GetProperty(name + "In") == null)
                    name += "Prop";

                // With no resource row, the "In" properties stay null and every other writable
                // property gets NO_RESOURCE.
                if (userRes != null)
                    property.SetValue(resource, typeof(UserRes).GetProperty(name).GetValue(userRes));
                else if (!property.Name.EndsWith("In"))
                    property.SetValue(resource, NO_RESOURCE);
            }
            return resource;
        }
    }
}
