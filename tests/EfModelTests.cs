using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Linq;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Infrastructure;
using Xunit;

namespace Garratix.Tests
{
    // The EF model embedded in Garratix.BusinessLogic, through the GarratixObjectContext that the IoC builds from Web.config.
    public class EfModelTests
    {
        private static GarratixObjectContext Context()
        {
            Site.Start();
            return IoC.Resolve<GarratixObjectContext>();
        }

        private static void AssertFailsOnlyAtTheConnection(System.Action call)
        {
            var error = Assert.Throws<EntityException>(call);
            Assert.IsType<SqlException>(error.InnerException);
        }

        [Fact]
        public void ModelLoadsAndEveryMappingValidates()
        {
            using (var context = Context())
            {
                // the first query generates the views of every entity and association set: a bad mapping throws here
                Assert.Contains("[dbo].[Tbl_User]", ((ObjectQuery)context.Users.Select(u => u.UserID)).ToTraceString());
            }
        }

        [Fact]
        public void PricesReadOnlyTheColumnsOfTheirTableAndReachTheirProductThroughItsID()
        {
            using (var context = Context())
            {
                Assert.DoesNotContain("NpProduct_ProductPriceID", ((ObjectQuery)context.ProductPrices.Where(p => p.ProductID == 5)).ToTraceString());
                Assert.DoesNotContain("[ProductPriceID]", ((ObjectQuery)context.PubProductPrices.Where(p => p.PubProductID == 5)).ToTraceString());
                var withProduct = ((ObjectQuery)context.ProductPrices.Include("NpProduct")).ToTraceString();
                Assert.Contains("ON [Extent1].[ProductID] = [Extent2].[ProductID]", withProduct);
            }
        }

        [Fact]
        public void FunctionImportsOfEachKindFailOnlyAtTheConnection()
        {
            using (var context = Context())
            {
                AssertFailsOnlyAtTheConnection(() => context.SP_MW_GetGarratixVersion().ToList());
                AssertFailsOnlyAtTheConnection(() => context.SP_Tbl_UserResProductGroupINSERT(1, 2, 3, 14030101, 1).ToList());
                var deviceId = new ObjectParameter("DeviceID", typeof(int));
                AssertFailsOnlyAtTheConnection(() => context.SP_MW_Device_Ins("tablet", "0912", "SN-1", 1, "", 1, deviceId));
                // a name the code passes with a leading space
                AssertFailsOnlyAtTheConnection(() => context.ExecuteFunction(" SP_MW_Route_Del", new ObjectParameter("RouteID", 1), new ObjectParameter("UserID", 1)));
            }
        }
    }
}
