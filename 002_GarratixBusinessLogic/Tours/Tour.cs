/*
 * Tour record with a name, optional start and end date integers, an access level, work-day text
 * and four visit-kind flags. It has navigation properties to its action plans, doctor and
 * Darokhane visits, sub-tours, pack users, trade zones, user products, kardexes and segmentation.
 * All navigation properties are virtual, so a derived type can override them.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;
using System.Collections.Generic;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.Tours;

public class Tour
{
    public int TourID { get; set; }
    public string Name { get; set; }
    public int? StartDateID { get; set; }
    public int? EndDateID { get; set; }
    public string TourDesc { get; set; }
    public byte AccLevel { get; set; }
    public bool IsActive { get; set; }
    public string WorkDayNum { get; set; }
    public bool HaveDocElmiVisit { get; set; }
    public bool HaveDocPubVisit { get; set; }
    public bool HaveDaroElmiVisit { get; set; }
    public bool HaveDaroPubVisit { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public int? EditDateID { get; set; }
    public int? EditUserID { get; set; }
    /// <summary>
    /// IsOverDraftEnabled is nullable, unlike the other flags, so it has three states.
    /// TourVisitPubProduct has a field of the same name and type.
    /// </summary>
    public bool? IsOverDraftEnabled { get; set; }

    public virtual ICollection<ActionPlan> NpActionPlans { get; set; }
    public virtual ICollection<DoctorVisit> NpDoctorVisits { get; set; }
    public virtual ICollection<TourPackUser> NpTourPackUsers { get; set; }
    public virtual ICollection<TourVisitSubTour> NpTourVisitSubTours { get; set; }
    public virtual ICollection<TourTradeZone> NpTourTradeZones { get; set; }
    public virtual ICollection<TourUserPubProduct> NpTourUserPubProducts { get; set; }
    public virtual ICollection<DarokhaneVisit> NpDarokhaneVisits { get; set; }
    /// <summary>
    /// Two Date navigation properties, NpDate and NpDate1, sit beside the two nullable date fields
    /// StartDateID and EndDateID.
    /// </summary>
    public virtual Date NpDate { get; set; }
    public virtual Date NpDate1 { get; set; }
    public virtual ICollection<Kardex> NpKardexes { get; set; }
    public virtual ICollection<TourSegmentation> NpTourSegmentation { get; set; }
}
