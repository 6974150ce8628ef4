using System;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Garratix.Stubs;
using Xunit;

namespace Garratix.Tests
{
    // The EF model embedded in Garratix.BusinessLogic, loaded through the connection string the services build.
    public class EfModelTests
    {
        private static EntityConnection Connect()
        {
            EdmResources.Register();
            // res://*/ looks in the loaded assemblies: the services that build this string live in this one
            Assembly.Load("Garratix.BusinessLogic");
            var builder = new EntityConnectionStringBuilder
            {
                Provider = "System.Data.SqlClient",
                ProviderConnectionString = WebConfigConnectionString(),
                Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl"
            };
            return new EntityConnection(builder.ToString());
        }

        // TELLEVELConnectionString of the site's Web.config: the SQL Server on this machine.
        private static string WebConfigConnectionString()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "003_Garratix", "Web.config")))
                dir = dir.Parent;
            return XDocument.Load(Path.Combine(dir.FullName, "003_Garratix", "Web.config")).Descendants("add")
                .First(e => (string)e.Attribute("name") == "TELLEVELConnectionString").Attribute("connectionString").Value;
        }

        [Fact]
        public void ModelLoadsAndEveryMappingValidates()
        {
            using (var connection = Connect())
            using (var command = connection.CreateCommand())
            {
                // the first query generates the views of every entity and association set: a bad mapping throws here
                command.CommandText = "SELECT u.UserID FROM GarratixEntities.Users AS u";
                Assert.Contains("[dbo].[Tbl_User]", command.ToTraceString());
            }
        }

        [Fact]
        public void ImportNamedWithALeadingSpaceFailsOnlyAtTheConnection()
        {
            using (var context = new ObjectContext(Connect()))
            {
                context.DefaultContainerName = "GarratixEntities";
                var error = Assert.Throws<EntityException>(() => context.ExecuteFunction(" SP_MW_Route_Del",
                    new ObjectParameter("RouteID", 1), new ObjectParameter("UserID", 1)));
                Assert.IsType<SqlException>(error.InnerException);
            }
        }
    }
}
