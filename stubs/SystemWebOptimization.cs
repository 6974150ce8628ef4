// Stands in for System.Web.Optimization (Microsoft.AspNet.Web.Optimization): the bundle collection that
// BundleConfig.RegisterBundles is handed (BundleTable.Bundles at the start). The site registers no bundle into it.
namespace System.Web.Optimization
{
    public class BundleCollection
    {
    }

    public static class BundleTable
    {
        private static readonly BundleCollection _bundles = new BundleCollection();

        public static BundleCollection Bundles
        {
            get { return _bundles; }
        }
    }
}
