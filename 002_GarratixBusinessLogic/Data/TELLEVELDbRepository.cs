/*
 * Runs two stored procedures through Dapper, opening a new SqlConnection for each call with the
 * connection string read when the repository is constructed.
 */
using Dapper;
using System.Data;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Doctors.Requests;
using Garratix.BusinessLogic.Darokhanes.Requests;

namespace Garratix.BusinessLogic.Data
{
    public class TELLEVELDbRepository
    {
        readonly string _connectionString;

        public TELLEVELDbRepository()
        {
            // The string is read once here, so later changes to the configured value do not reach
            // an existing instance.
            _connectionString = GarratixConfig.ConnectionString;
        }

        #region SP
        /// <summary>
        /// The anonymous object's property names become the procedure's parameter names and must
        /// match them. Any rows the procedure returns are discarded.
        /// </summary>
        public void SP_MW_DeleteDoctorVisits(DeleteDoctorVisitsRequest request)
        {
            // The using block disposes the connection when the call returns or throws; Dapper
            // opens a closed connection for the call itself.
            using (IDbConnection connection = new SqlConnection(_connectionString))
            {
                connection
                    .Query<dynamic>("[dbo].[SP_MW_DeleteDoctorVisits]", new
                    {
                        request.UserID,
                        request.DoctorVisitIDs
                    }, commandType: CommandType.StoredProcedure);
            }
        }

        public void SP_MW_DeleteDarokhaneVisits(DeleteDarokhaneVisitsRequest request)
        {
            using (IDbConnection connection = new SqlConnection(_connectionString))
            {
                connection
                    .Query<dynamic>("[dbo].[SP_MW_DeleteDarokhaneVisits]", new
                    {
                        request.UserID,
                        request.DarokhaneVisitIDs
                    }, commandType: CommandType.StoredProcedure);
            }
        }
        #endregion
    }
}
