/*
 * Sub-tour of a tour, carrying TourID, SubTourTypeID, access level, total visit count and an
 * optional status ID. Its collections gather the pack-user, trade-zone, product, PubProduct and
 * skill rows in this namespace that carry a TourVisitSubTourID, plus doctor and Darokhane visits.
 * It also links back to its Tour and SubTourType.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;
using System.Collections.Generic;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.Tours;

public class TourVisitSubTour
{
    public int TourVisitSubTourID { get; set; }
    public byte SubTourTypeID { get; set; }
    public int TourID { get; set; }
    public byte AccLevel { get; set; }
    public int TotalVisitNum { get; set; }
    /// <summary>
    /// KhataDarsad is stored as a string, while TotalVisitNum is an int.
    /// </summary>
    public string KhataDarsad { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public int? EditDateID { get; set; }
    public int? EditUserID { get; set; }
    public int? TourStatusDfnID { get; set; }


    public virtual ICollection<DoctorVisit> NpDoctorVisits { get; set; }
    public virtual ICollection<TourPackUser> NpTourPackUsers { get; set; }
    public virtual ICollection<TourTradeZone> NpTourTradeZones { get; set; }
    public virtual ICollection<TourVisitProduct> NpTourVisitProducts { get; set; }
    public virtual ICollection<TourVisitPubProduct> NpTourVisitPubProducts { get; set; }
    public virtual ICollection<TourVisitSkill> NpTourVisitSkills { get; set; }
    public virtual ICollection<DarokhaneVisit> NpDarokhaneVisits { get; set; }
    public virtual Tour NpTour { get; set; }
    public virtual SubTourType NpSubTourType { get; set; }
}
