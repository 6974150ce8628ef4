/*
 * Carries a receiver type ID, an entity object ID and an entity object name as three plain values
 * with no navigation objects.
 */
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Messages
{
    public class ReceiveSms : BaseEntity
    {
        #region Navigation

        public int ReceiverTypeID { get; set; }
        public int EntityObjectID { get; set; }
        public string EntityObjectName { get; set; }

        #endregion


    }
}
