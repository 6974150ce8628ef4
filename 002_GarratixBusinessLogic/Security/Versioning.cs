/*
 * Reads the version row by wrapping the configured SQL connection string in an Entity Framework
 * connection string, then calling a stored-procedure function on a short-lived object context.
 */
using System.Data.EntityClient;
using System.Linq;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Data;
using GetGarratixVersion = Garratix.BusinessLogic.Doctors.GetGarratixVersion;

namespace Garratix.BusinessLogic.Security;

internal class Versioning
{

    public static GetGarratixVersion GetGarratixVersion()
    {
        var sqlBuilder = new EntityConnectionStringBuilder();
        sqlBuilder.Provider = "System.Data.SqlClient";
        sqlBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
        sqlBuilder.Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
        var connectionString = sqlBuilder.ToString();
        using var context = new GarratixObjectContext(connectionString);
        // FirstOrDefault runs before the using declaration disposes the context. It returns null
        // when the procedure yields no rows.
        return context.SP_MW_GetGarratixVersion().FirstOrDefault();
    }

}
