/*
 * Places one user in a numbered visit pack within a tour's sub-tour. The row is keyed by TourID,
 * SubTourTypeID, TourVisitSubTourID and TourVisitPackNum. It carries the pack name and navigation
 * properties to the tour, sub-tour, user, TourVisitSkill row and sub-tour type.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Tours;

public class TourPackUser
{
    public int TourPackUserID { get; set; }
    public int TourID { get; set; }
    public byte SubTourTypeID { get; set; }
    public int TourVisitSubTourID { get; set; }
    /// <summary>
    /// TourVisitPackNum and VisitPackDarsad are bytes, so each lies between 0 and 255.
    /// </summary>
    public byte TourVisitPackNum { get; set; }
    public int UserID { get; set; }
    public byte VisitPackDarsad { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public int? EditDateID { get; set; }
    public int? EditUserID { get; set; }
    public virtual Tour NpTour { get; set; }
    public virtual TourVisitSubTour NpTourVisitSubTour { get; set; }
    public virtual User NpUser { get; set; }
    public virtual TourVisitSkill NpTourVisitSkills { get; set; }
    public virtual SubTourType NpSubTourType { get; set; }
    public string TourVisitPackName { get; set; }
}
