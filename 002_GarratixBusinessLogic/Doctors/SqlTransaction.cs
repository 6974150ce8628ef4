/*
 * Opens an ObjectContext's store connection if needed and starts a transaction on it.
 */
using System.Data;
using System.Data.Common;
using System.Data.Objects;

namespace Garratix.BusinessLogic.Doctors
{
    internal class SqlTransaction
    {
        /// <summary>
        /// Any state other than Open, including Broken or Connecting, leads to an Open call. The
        /// connection is left open, and the caller owns the returned transaction, including commit,
        /// rollback and disposal.
        /// </summary>
        public static DbTransaction BeginTransaction(ObjectContext context)
        {
            if (context.Connection.State != ConnectionState.Open)
           context.Connection.Open();
            return context.Connection.BeginTransaction();
        }
    }
}
