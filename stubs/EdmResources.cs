// Stands in for the embedded resources that Debian's Mono build of System.Data.Entity.dll (Entity Framework 4)
// lacks: the XML schemas of CSDL, SSDL and MSL and the SqlClient provider manifest. Without them no EF model
// loads. The build copies them from the EntityFramework 6.4.4 package into this assembly under the same names
// (see Garratix.Stubs.csproj); Register hands EF4's look-ups for them to this assembly.
using System;
using System.Reflection;

namespace Garratix.Stubs
{
    public static class EdmResources
    {
        private static bool _registered;

        public static void Register()
        {
            if (_registered)
                return;
            _registered = true;
            Assembly own = typeof(EdmResources).Assembly;
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
                args.Name.StartsWith("System.Data.Resources.") && own.GetManifestResourceInfo(args.Name) != null ? own : null;
        }
    }
}
