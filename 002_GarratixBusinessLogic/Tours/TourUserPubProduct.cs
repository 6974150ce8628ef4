/*
 * Per-user quantity row for one PubProduct in a tour, keyed by TourID, SubTourTypeID and UserID.
 * TourVisitSubTourID is optional, so a row can belong to the tour without a sub-tour.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Tours;

public class TourUserPubProduct
{
    public int TourUserPubProductID { get; set; }
    public int TourID { get; set; }
    public byte SubTourTypeID { get; set; }
    public int? TourVisitSubTourID { get; set; }
    public int UserID { get; set; }
    public int PubProductID { get; set; }
    /// <summary>
    /// VisitTedad is a short, while TourPubTedad and PubTourMojodiNum are ints. PubVisitMojodiNum
    /// and AddType are nullable.
    /// </summary>
    public short VisitTedad { get; set; }
    public int TourPubTedad { get; set; }
    public int PubTourMojodiNum { get; set; }
    public int? PubVisitMojodiNum { get; set; }
    public byte? AddType { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public int? EditDateID { get; set; }
    public int? EditUserID { get; set; }
    public virtual Tour NpTour { get; set; }
    public virtual User NpUser { get; set; }
    public virtual PubProduct NpPubProduct { get; set; }
}
