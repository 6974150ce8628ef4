using System.Collections.Generic;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Tours;

/// <summary>
/// Product line of a visit pack within a sub-tour. Each row names a company and optionally a brand
/// or product, with IsForced, VisitLevel and VisitPackDarsad.
/// </summary>
public class TourVisitProduct
{
    public int TourVisitProductID { get; set; }
    public byte SubTourTypeID { get; set; }
    public int TourVisitSubTourID { get; set; }
    public byte TourVisitPackNum { get; set; }
    public string TourVisitPackName { get; set; }
    public short CompanyID { get; set; }
    public int? BrandID { get; set; }
    public int? ProductID { get; set; }
    public bool IsForced { get; set; }
    public byte VisitLevel { get; set; }
    public byte? VisitPackDarsad { get; set; }
    /// <summary>
    /// IsPackActive and IsProActive are kept apart, so a product can be inactive while its pack
    /// stays active, or the reverse.
    /// </summary>
    public bool IsPackActive { get; set; }
    public bool IsProActive { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public int? EditDateID { get; set; }
    public int? EditUserID { get; set; }
    public virtual Product NpProduct { get; set; }
    public virtual TourVisitSubTour NpTourVisitSubTour { get; set; }
    public virtual Brand NpBrand { get; set; }
    /// <summary>
    /// Companies are reached through the NpCompanys collection, while the row itself holds a single
    /// CompanyID.
    /// </summary>
    public virtual ICollection<Company> NpCompanys { get; set; }
    public virtual SubTourType NpSubTourType { get; set; }
    
}
