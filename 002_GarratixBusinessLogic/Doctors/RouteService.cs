/*
 * RouteService implements IRouteService and, on construction, prepares an Entity Framework
 * connection string and creates its cache and resource managers for later methods.
 */
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Rs;
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Transactions;
using System.Web;

namespace Garratix.BusinessLogic.Doctors
{
    public class RouteService : IRouteService
    {
        #region Declare

        private readonly ICacheManager _cacheManager;

        private readonly ResourceManager _resourceManager;
        /// <summary>
        /// Starts empty and is replaced in the constructor with the full entity connection string.
        /// </summary>
        private string ConnectionString = "";

        #endregion

        #region Constructors

        public RouteService()
        {
            // Combines the SqlClient provider, the SQL connection string from GarratixConfig and
            // the csdl, ssdl and msl model metadata resources into one entity connection string;
            // without the metadata part an entity context could not locate its model.
            System.Data.EntityClient.EntityConnectionStringBuilder sqlBuilder = new System.Data.EntityClient.EntityConnectionStringBuilder();
            sqlBuilder.Provider = "System.Data.SqlClient";
            sqlBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
            sqlBuilder.Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            ConnectionString = sqlBuilder.ToString();
            this._cacheManager = new AppStaticCache();
            this._resourceManager = new ResourceManager();
        }

        #endregion

        #region Methods

        public Int32 CreateRoute(string Name)
        {
            return 1;
        }

        #endregion
    }
}
