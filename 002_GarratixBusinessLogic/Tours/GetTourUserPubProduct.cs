/*
 * Plain row joining a tour user with one PubProduct. It shows the tour, sub-tour, product and user
 * names beside their IDs. It also carries counts such as PubTourMojodiNum, TourPubTedad and
 * VisitTedad, plus insert and edit audit IDs.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    public class GetTourUserPubProduct
    {
        public Nullable<byte> AddType { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public string PubProduct_Name { get; set; }
        public string SubTourName { get; set; }
        public string Tour_Name { get; set; }
        public string User_DisplayName { get; set; }
        public int PubProductID { get; set; }
        public int PubTourMojodiNum { get; set; }
        /// <summary>
        /// Among the counts, only PubVisitMojodiNum is nullable, and VisitTedad is a short.
        /// </summary>
        public Nullable<int> PubVisitMojodiNum { get; set; }
        public byte SubTourTypeID { get; set; }
        public int TourID { get; set; }
        public int TourPubTedad { get; set; }
        public int TourUserPubProductID { get; set; }
        public int UserID { get; set; }
        public short VisitTedad { get; set; }

    }
}
