/*
 * Shapes for tours and their sub-tours, packs, products, status definitions and per-user pub
 * product counts. Most are flat rows with no base class. JsonTourUserPubProduct and
 * JsonTourUserPubProduct_App derive from BaseJsonObject and share one field set; the only
 * difference is that the App form makes PubVisitMojodiNum a non-nullable double. The status shapes
 * carry DfnID with Path, PName and EName, and the pack shapes pair TourVisitSubTourID with
 * TourVisitPackNum. None of them holds logic.
 */
namespace Garratix.API.DTO.Tours {
    using System;
    
    
    /// <summary>
    /// TourVisitPackNum is a byte, so pack numbers only run from 0 to 255.
    /// </summary>
    public class JsonAllTourPackInfo {
        
        public string ProductName { get; set; }
        
        public string PubProductName { get; set; }
        
        public string TourVisitPackName { get; set; }
        
        public string TourVisitSkill { get; set; }
        
        public int TourVisitSubTourID { get; set; }
        
        public byte TourVisitPackNum { get; set; }
    }
    
    /// <summary>
    /// PubVisitMojodiNum is a double here, so it can hold fractions. PubVisitMojodiForOverDraft and
    /// OverDraftSubTourID are plain ints that read 0 when unset. MaxNum is a nullable short, capped
    /// at 32,767.
    /// </summary>
    public class JsonGetAllTourVisitPubProductsForTour {
        
        public Nullable<short> MaxNum { get; set; }
        
        public string ProductName { get; set; }
        
        public Nullable<int> PubProductID { get; set; }
        
        public double PubVisitMojodiNum { get; set; }
        
        public byte SubTourTypeID { get; set; }
        
        public Nullable<int> TourVisitPubProductID { get; set; }
        
        public Nullable<int> TourVisitSubTourID { get; set; }
        
        public int PubVisitMojodiForOverDraft { get; set; }
        
        public int OverDraftSubTourID { get; set; }
    }
    
    /// <summary>
    /// Same fields as JsonTourStatusDefinition, except that DfnID is nullable here.
    /// </summary>
    public class JsonGetTourStatusByTourID {
        
        public Nullable<long> DfnID { get; set; }
        
        public string EName { get; set; }
        
        public string Path { get; set; }
        
        public string PName { get; set; }
        
        public byte SubTourTypeID { get; set; }
        
        public int TourVisitSubTourID { get; set; }
    }
    
    public class JsonGetTourStatusByTourVisitSubTourID {
        
        public string Description { get; set; }
        
        public Nullable<long> DfnID { get; set; }
        
        public string EName { get; set; }
        
        public Nullable<bool> IsActive { get; set; }
        
        /// <summary>
        /// ParentDfnID is a nullable decimal while DfnID is a nullable long. Comparing a row with
        /// its parent therefore lifts DfnID to decimal implicitly, and a null on either side makes
        /// the comparison fail to match.
        /// </summary>
        public Nullable<decimal> ParentDfnID { get; set; }
        
        public string Path { get; set; }
        
        public string PName { get; set; }
        
        /// <summary>
        /// ValNum, ValNum1, ValStr and ValTxt are all optional value slots. Nothing here fixes
        /// which one a given definition fills.
        /// </summary>
        public Nullable<int> ValNum { get; set; }
        
        public Nullable<int> ValNum1 { get; set; }
        
        public string ValStr { get; set; }
        
        public string ValTxt { get; set; }
    }
    
    /// <summary>
    /// Adds display names (PubProduct_Name, SubTourName, Tour_Name, User_DisplayName) to the
    /// columns of JsonTourUserPubProduct. It has no TourVisitSubTourID, and it carries the tour
    /// name as Tour_Name instead of TourName.
    /// </summary>
    public class JsonGetTourUserPubProduct  {
        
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
        
        public Nullable<int> PubVisitMojodiNum { get; set; }
        
        public byte SubTourTypeID { get; set; }
        
        public int TourID { get; set; }
        
        public int TourPubTedad { get; set; }
        
        public int TourUserPubProductID { get; set; }
        
        public int UserID { get; set; }
        
        public short VisitTedad { get; set; }
    }
    
    /// <summary>
    /// SubTourTypeID is a byte, so at most 256 distinct type IDs fit.
    /// </summary>
    public class JsonSubTourType {
        
        public byte SubTourTypeID { get; set; }
        
        public string SubTourName { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        
        public Nullable<int> InsertUserID { get; set; }
        
        public Nullable<int> EditDateID { get; set; }
        
        public Nullable<int> EditUserID { get; set; }
    }
    
    /// <summary>
    /// HasVisit is a plain int here but a nullable int in JsonTourPack_Detail. A missing value
    /// therefore reads 0 in this shape and null in that one.
    /// </summary>
    public class JsonSubTour_TourPackInfo {
        
        public Nullable<bool> IsPackActive { get; set; }
        
        public string TourVisitPackName { get; set; }
        
        public Nullable<byte> TourVisitPackNum { get; set; }
        
        /// <summary>
        /// VisitPackDarsad is a nullable byte, so values above 255 cannot be stored.
        /// </summary>
        public Nullable<byte> VisitPackDarsad { get; set; }
        
        public int HasVisit { get; set; }
    }
    
    /// <summary>
    /// Flat row that pairs IDs with their names: EntityID with EntityType and Entity_Name,
    /// CompanyID with Company_Name, BrandID with Brand_Name, and GradeID with Grade. Only
    /// TourVisitPackNum, TourVisitSubTourID and TourVisitEntityID are non-nullable value types.
    /// </summary>
    public class JsonTourPack_Detail {
        
        public Nullable<int> BrandID { get; set; }
        
        public Nullable<short> CompanyID { get; set; }
        
        /// <summary>
        /// EntityDarsad and GradeDarsad are nullable bytes, limited to 0–255.
        /// </summary>
        public Nullable<byte> EntityDarsad { get; set; }
        
        public Nullable<int> EntityID { get; set; }
        
        public string EntityType { get; set; }
        
        public string Grade { get; set; }
        
        public Nullable<int> GradeID { get; set; }
        
        public Nullable<byte> GradeDarsad { get; set; }
        
        public Nullable<bool> IsActive { get; set; }
        
        /// <summary>
        /// IsForced and IsOverDraftEnabled have three states. Null is distinct from false, so
        /// readers must decide how to treat it.
        /// </summary>
        public Nullable<bool> IsForced { get; set; }
        
        public Nullable<bool> IsOverDraftEnabled { get; set; }
        
        public Nullable<short> MaxNum { get; set; }
        
        public byte TourVisitPackNum { get; set; }
        
        public int TourVisitSubTourID { get; set; }
        
        public Nullable<byte> VisitLevel { get; set; }
        
        public string Company_Name { get; set; }
        
        public string Brand_Name { get; set; }
        
        public string Entity_Name { get; set; }
        
        public int TourVisitEntityID { get; set; }
        
        public string TourVisitPackName { get; set; }
        
        public Nullable<bool> IsPackActive { get; set; }
        
        public Nullable<int> HasVisit { get; set; }
    }
    
    /// <summary>
    /// StartDateID and EndDateID are nullable ints, each paired with a _Persian string form, and
    /// InsertUserID has an InsertUserID_Persion text form. The four Have… flags and IsActive are
    /// plain bools that read false when unset. WorkDayNum is a string, not a number.
    /// </summary>
    public class JsonTourSearch {
        
        public Nullable<int> EditDateID { get; set; }
        
        public Nullable<int> EditUserID { get; set; }
        
        public Nullable<int> EndDateID { get; set; }
        
        public bool HaveDaroElmiVisit { get; set; }
        
        public bool HaveDaroPubVisit { get; set; }
        
        public bool HaveDocElmiVisit { get; set; }
        
        public bool HaveDocPubVisit { get; set; }
        
        public bool IsActive { get; set; }
        
        public string Name { get; set; }
        
        public string TourDesc { get; set; }
        
        public string WorkDayNum { get; set; }
        
        public Nullable<int> InsertUserID { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        
        public Nullable<int> StartDateID { get; set; }
        
        public Nullable<long> RowID { get; set; }
        
        public int TourID { get; set; }
        
        public string InsertUserID_Persion { get; set; }
        
        public string StartDateID_Persian { get; set; }
        
        public string EndDateID_Persian { get; set; }
    }
    
    /// <summary>
    /// DfnID is a non-nullable long here, unlike the nullable DfnID in the two status lookup
    /// shapes.
    /// </summary>
    public class JsonTourStatusDefinition {
        
        public long DfnID { get; set; }
        
        public string EName { get; set; }
        
        public string PName { get; set; }
        
        public string Path { get; set; }
        
        public int TourVisitSubTourID { get; set; }
        
        public byte SubTourTypeID { get; set; }
    }
    
    /// <summary>
    /// SubTourTypeID is nullable here, so a row can name a tour without any sub-tour type set.
    /// </summary>
    public class JsonTourSubTour {
        
        public string SubTourName { get; set; }
        
        public Nullable<byte> SubTourTypeID { get; set; }
        
        public int TourID { get; set; }
        
        public string TourName { get; set; }
    }
    
    /// <summary>
    /// Non-nullable ints such as TourPubTedad and PubTourMojodiNum read 0 when unset.
    /// PubVisitMojodiNum and TourVisitSubTourID can be null.
    /// </summary>
    public class JsonTourUserPubProduct  : Garratix.Web.API.DTO.BaseJsonObject {
        
        public int TourUserPubProductID { get; set; }
        
        public int TourID { get; set; }
        
        public byte SubTourTypeID { get; set; }
        
        public Nullable<int> TourVisitSubTourID { get; set; }
        
        public int UserID { get; set; }
        
        public int PubProductID { get; set; }
        
        public short VisitTedad { get; set; }
        
        public int TourPubTedad { get; set; }
        
        public int PubTourMojodiNum { get; set; }
        
        public Nullable<int> PubVisitMojodiNum { get; set; }
        
        public Nullable<byte> AddType { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        
        public Nullable<int> InsertUserID { get; set; }
        
        public Nullable<int> EditDateID { get; set; }
        
        public Nullable<int> EditUserID { get; set; }
        
        public string TourName { get; set; }
    }
    
    /// <summary>
    /// Same fields as JsonTourUserPubProduct, except that PubVisitMojodiNum is a non-nullable
    /// double. A missing value reads 0 and fractions are kept, so casting it to the other shape's
    /// int? cuts off the fraction, for example 2.7 becomes 2, and it never yields null.
    /// </summary>
    public class JsonTourUserPubProduct_App : Garratix.Web.API.DTO.BaseJsonObject {
        
        public int TourUserPubProductID { get; set; }
        
        public int TourID { get; set; }
        
        public byte SubTourTypeID { get; set; }
        
        public Nullable<int> TourVisitSubTourID { get; set; }
        
        public int UserID { get; set; }
        
        public int PubProductID { get; set; }
        
        public short VisitTedad { get; set; }
        
        public int TourPubTedad { get; set; }
        
        public int PubTourMojodiNum { get; set; }
        
        public double PubVisitMojodiNum { get; set; }
        
        public Nullable<byte> AddType { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        
        public Nullable<int> InsertUserID { get; set; }
        
        public Nullable<int> EditDateID { get; set; }
        
        public Nullable<int> EditUserID { get; set; }
        
        public string TourName { get; set; } 
    }
    
    /// <summary>
    /// Every field is nullable, including the IDs, so a row can arrive with gaps. IsProActive and
    /// IsPackActive are separate flags, each with three states.
    /// </summary>
    public class JsonTourVisitProductsForTour {

        public Nullable<byte> TourVisitPackNum { get; set; }
        
        public Nullable<int> TourVisitProductID { get; set; }
        
        public Nullable<int> TourVisitSubTourID { get; set; }
        
        public Nullable<int> ProductID { get; set; }
        
        public string ProductName { get; set; }
        
        public Nullable<int> BrandID { get; set; }
        
        public string BrandName { get; set; }
        
        public Nullable<bool> IsProActive { get; set; }
        
        public Nullable<bool> IsPackActive { get; set; }

        public Nullable<byte> VisitPackDarsad { get; set; }

        public Nullable<bool> IsForced { get; set; }

        public Nullable<byte> VisitLevel { get; set; }
        
        public string TourVisitPackName { get; set; }
    }
}
