/*
 * Carries one tour user pub product row: tour id, sub tour type, an optional sub tour visit id,
 * user and pub product ids, several numeric fields, an optional AddType and nullable stamps.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - doctor] فرزند اول تور به تعداد آرایه نمونه
    public partial class TourUserPubProduct_App
    {
        #region [Info Class]
        public int TourUserPubProductID { get; set; }
        public int TourID { get; set; }
        public byte SubTourTypeID { get; set; }
        public Nullable<int> TourVisitSubTourID { get; set; }
        public int UserID { get; set; }
        public int PubProductID { get; set; }
        /// <summary>
        /// The numeric fields use mixed types: VisitTedad is a short, TourPubTedad and
        /// PubTourMojodiNum are ints, and PubVisitMojodiNum is a double. Arithmetic that mixes them
        /// follows C# widening and yields a double once PubVisitMojodiNum is involved.
        /// </summary>
        public short VisitTedad { get; set; }
        public int TourPubTedad { get; set; }
        public int PubTourMojodiNum { get; set; }
        public double PubVisitMojodiNum { get; set; }
        public Nullable<byte> AddType { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - doctor] فرزند اول تور به تعداد آرایه نمونه
}
