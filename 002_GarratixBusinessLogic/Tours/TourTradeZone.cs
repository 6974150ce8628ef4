/*
 * Row placing a trade zone under a user within one sub-tour of a tour, keyed by TourID,
 * SubTourTypeID, TourVisitSubTourID, UserID and TradeZoneID, with a navigation property for each.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Tours;

public class TourTradeZone 
{
    public int TourTradeZoneID { get; set; }
    public int TourID { get; set; }
    public byte SubTourTypeID { get; set; }
    public int TourVisitSubTourID { get; set; }
    public int UserID { get; set; }
    public int TradeZoneID { get; set; }
    /// <summary>
    /// TradeZoneDarsadID is a byte, so its value lies between 0 and 255.
    /// </summary>
    public byte TradeZoneDarsadID { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public string EditDateID { get; set; }
    public int? EditUserID { get; set; }


    public virtual Tour NpTour { get; set; }
    public virtual TourVisitSubTour NpTourVisitSubTour { get; set; }
    public virtual TradeZone NpTradeZone { get; set; }
    public virtual User NpUser { get; set; }
    public virtual SubTourType NpSubTourType { get; set; }

}
