/*
 * Carries display settings for eleven status columns, from Availibility to Alpha. Each column has
 * the same six properties: an EName and PName label pair, an int? Width, and bool? Visible,
 * IsForce and History flags. The groups share no type, so reading or copying one means naming all
 * six properties, and a new column needs all six added. Every width and flag is nullable, so a
 * fresh instance leaves them null and the reader must supply defaults.
 */
using System.Web;

namespace Garratix.BusinessLogic.Cmn
{
    public class ProductStatusInfoDarokhane
    {
        /// <summary>
        /// Each group begins with its EName/PName pair, and the same six-member order repeats for
        /// every group below.
        /// </summary>
        public string AvailibilityEName { get; set; }
        public string AvailibilityPName { get; set; }
        /// <summary>
        /// A null width means none was supplied, which differs from 0.
        /// </summary>
        public int? AvailibilityWidth { get; set; }
        public bool? AvailibilityVisible { get; set; }
        public bool? AvailibilityIsForce { get; set; }
        public bool? AvailibilityHistory { get; set; }
        public string SalesEName { get; set; }
        public string SalesPName { get; set; }
        public int? SalesWidth { get; set; }
        public bool? SalesVisible { get; set; }
        public bool? SalesIsForce { get; set; }
        public bool? SalesHistory { get; set; }
        public string OTCEName { get; set; }
        public string OTCPName { get; set; }
        public int? OTCWidth { get; set; }
        public bool? OTCVisible { get; set; }
        public bool? OTCIsForce { get; set; }
        public bool? OTCHistory { get; set; }
        public string RXEName { get; set; }
        public string RXPName { get; set; }
        public int? RXWidth { get; set; }
        public bool? RXVisible { get; set; }
        public bool? RXIsForce { get; set; }
        public bool? RXHistory { get; set; }
        public string StockEName { get; set; }
        public string StockPName { get; set; }
        public int? StockWidth { get; set; }
        public bool? StockVisible { get; set; }
        public bool? StockIsForce { get; set; }
        public bool? StockHistory { get; set; }
        /// <summary>
        /// This group has the same six members as the DoctorOrder group in ProductStatusInfoDoctor.
        /// </summary>
        public string DarokhaneOrderEName { get; set; }
        public string DarokhaneOrderPName { get; set; }
        public int? DarokhaneOrderWidth { get; set; }
        public bool? DarokhaneOrderVisible { get; set; }
        public bool? DarokhaneOrderIsForce { get; set; }
        public bool? DarokhaneOrderHistory { get; set; }
        public string CommentEName { get; set; }
        public string CommentPName { get; set; }
        public int? CommentWidth { get; set; }
        public bool? CommentVisible { get; set; }
        public bool? CommentIsForce { get; set; }
        public bool? CommentHistory { get; set; }
        /// <summary>
        /// Interest also appears in ProductStatusInfoDoctor with the same six members, but without
        /// a shared type, so values move between the classes one property at a time.
        /// </summary>
        public string InterestEName { get; set; }
        public string InterestPName { get; set; }
        public int? InterestWidth { get; set; }
        public bool? InterestVisible { get; set; }
        public bool? InterestIsForce { get; set; }
        public bool? InterestHistory { get; set; }
        public string ShelfEName { get; set; }
        public string ShelfPName { get; set; }
        public int? ShelfWidth { get; set; }
        public bool? ShelfVisible { get; set; }
        public bool? ShelfIsForce { get; set; }
        public bool? ShelfHistory { get; set; }
        public string ActivityEName { get; set; }
        public string ActivityPName { get; set; }
        public int? ActivityWidth { get; set; }
        public bool? ActivityVisible { get; set; }
        public bool? ActivityIsForce { get; set; }
        public bool? ActivityHistory { get; set; }
        public string AlphaEName { get; set; }
        public string AlphaPName { get; set; }
        public int? AlphaWidth { get; set; }
        public bool? AlphaVisible { get; set; }
        public bool? AlphaIsForce { get; set; }
        public bool? AlphaHistory { get; set; }
    }
}
