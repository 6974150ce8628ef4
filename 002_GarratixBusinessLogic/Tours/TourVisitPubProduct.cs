/*
 * Row for a visit pack within a sub-tour. It ties a grade and an optional PubProduct to their
 * Darsad values, a MaxNum value, a forced flag, and active flags for the pack and the product.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Tours;

public class TourVisitPubProduct 
{
    public int TourVisitPubProductID { get; set; }
    public byte SubTourTypeID { get; set; }
    public int TourVisitSubTourID { get; set; }
    public byte TourVisitPackNum { get; set; }
    public int GradeID { get; set; }
    public byte? GradeDarsad { get; set; }
    public int? PubProductID { get; set; }
    public bool? IsForced { get; set; }
    public byte? PubProductDarsad { get; set; }
    public short? MaxNum { get; set; }
    public byte? VisitPackDarsad { get; set; }
    /// <summary>
    /// Only IsPackActive is non-nullable. IsPubActive and IsForced are nullable, so an unset value
    /// reads null, not false.
    /// </summary>
    public bool IsPackActive { get; set; }
    public bool? IsPubActive { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public int? EditDateID { get; set; }
    public int? EditUserID { get; set; }
    public string TourVisitPackName { get; set; }
    /// <summary>
    /// IsOverDraftEnabled has the same name and nullable type as the flag on Tour.
    /// </summary>
    public bool? IsOverDraftEnabled { get; set; }


    public virtual TourVisitSubTour NpTourVisitSubTour { get; set; }
    public virtual PubProduct NpPubProduct { get; set; }
    public virtual PubProductType NpPubProductType { get; set; }
    public virtual SubTourType NpSubTourType { get; set; }
    public virtual Grade NpGrade { get; set; }
}
