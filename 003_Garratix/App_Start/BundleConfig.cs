using System.Web;
using System.Web.Optimization;

namespace Garratix
{
    /// <summary>
    /// Registers no bundles, so the passed collection stays unchanged.
    /// </summary>
    public class BundleConfig
    {
        // For more information on bundling, visit http://go.microsoft.com/fwlink/?LinkId=301862
        public static void RegisterBundles(BundleCollection bundles)
        {
        }
    }
}
