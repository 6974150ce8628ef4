/*
 * Data carriers for web service replies: Anbar thresholds per PubProduct, location tree nodes,
 * grade, product group and PubProduct type search rows, last visit products, holiday days, tour
 * packs, and Kardex headers, rows and detail lines. Each is a set of auto-properties with no
 * behaviour; only the product group and PubProduct type search rows derive from BaseJsonObject.
 */
using System;
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Cmn
{
    #region 1399023
    public class JsonVAnbarPubProduct
    {
        public string AnbarAddress { get; set; }
        public string AnbarName { get; set; }
        public string AnbarTelephone { get; set; }
        public string NameAnbarType { get; set; }
        public string PubProductCode { get; set; }
        public string PubProductName { get; set; }
        public string EditDateP { get; set; }
        public string InsertDateP { get; set; }
        public int AnbarID { get; set; }
        public int AnbarPubProductID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public int InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        public int PubProductID { get; set; }
        public int AnbarTypeID { get; set; }
        /// <summary>
        /// These thresholds are plain doubles, unlike the nullable ones on the AnbarGhesmat row, so
        /// an unset threshold reads 0 and cannot be told from a real zero.
        /// </summary>
        public double HadeAghalMojody { get; set; }
        public double HadeAksarMojody { get; set; }
        public double NoghtehSefaresh { get; set; }
        public Nullable<System.DateTime> EditDateE { get; set; }
        public Nullable<System.DateTime> InsertDateE { get; set; }
    }


    /// <summary>
    /// Rows are flat and each names its parent through ParentID; both ids are strings, so matching
    /// a node to its parent compares text, where "7" and "07" differ.
    /// </summary>
    public class JsonLocationTreeNode_load
    {
        public string EntityID { get; set; }
        public string ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
        public byte Code { get; set; }
    }
    public class JsonGrade_Search
    {
        public Int32 GradeID { get; set; }
        public String Name { get; set; }
        public Boolean IsActive { get; set; }
    }
    public class JsonProductGroup_Search : BaseJsonObject
    {
        public Int32 ProductGroupID { get; set; }
        public String Name { get; set; }
        /// <summary>
        /// ParentID is nullable, so a group can have no parent; ProductGroupFullText is stored, not
        /// built from the parent chain here.
        /// </summary>
        public Nullable<Int32> ParentID { get; set; }
        public String ParentName { get; set; }
        public string ProductGroupFullText { get; set; }
        public Boolean IsActive { get; set; }
    }
    public class JsonPubProductType_Search : BaseJsonObject
    {
        public Int32 PubProductTypeID { get; set; }
        public String Name { get; set; }
        public Nullable<Int32> ParentID { get; set; }
        public String ParentName { get; set; }
        public string PubProductTypeFullText { get; set; }
        /// <summary>
        /// IsActive is nullable here but a plain bool on the grade and product group rows, so
        /// readers must choose how to treat null.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
    }

    public class JsonGetLastVisitProductDFN
    {

        /// <summary>
        /// EntityVisitProductID may be null while EntityVisitID is required.
        /// </summary>
        public Nullable<int> EntityVisitProductID { get; set; }

        public int EntityVisitID { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public Nullable<int> DfnID { get; set; }
    }
    public class JsonHolidaysMonth
    {
        public Int32 DateID { get; set; }

        /// <summary>
        /// DayOfWeek is a byte, not the System.DayOfWeek enum, so its numbering comes from the
        /// source, not from that enum.
        /// </summary>
        public Byte DayOfWeek { get; set; }

        public Boolean IsHoliday { get; set; }

        public Nullable<Int32> HolidayType { get; set; }

        /// <summary>
        /// CityIDs packs ids into one string that needs splitting before use; HolidayType is
        /// nullable and independent of IsHoliday.
        /// </summary>
        public String CityIDs { get; set; }

        public string Title { get; set; }
    }


    #endregion

    #region 1399033
    public class JsonTourPackInfo
    {
        /// <summary>
        /// PackNumber and PackDarsad are nullable bytes, 0 to 255 or null.
        /// </summary>
        public Nullable<Byte> PackNumber { get; set; }

        public Nullable<Byte> PackDarsad { get; set; }

        public String PackName { get; set; }
        public String Skills { get; set; }
        public String Products { get; set; }
        public String PubProducts { get; set; }
    }

    public class JsonKardex_Search
    {
        public Int32 KardexID { get; set; }
        public Int32? KardexID_Link { get; set; }
        public Int32 PakhshID { get; set; }
        public Int32 PakhshMarkazID { get; set; }
        public Int32 AnbarID { get; set; }
        /// <summary>
        /// CodeNoeForm and CodeVazeiat have matching _Text strings further down, so a reader can
        /// show text without its own lookup; CodeNoeAmaliat has no text partner.
        /// </summary>
        public Byte CodeNoeAmaliat { get; set; }
        public Byte CodeNoeForm { get; set; }
        public Int32 ShomarehForm { get; set; }
        public Int32? TarikhFormID { get; set; }
        public Int32? TahvilGirandehID { get; set; }
        public Int32? TourID { get; set; }
        public Byte? SubTourTypeID { get; set; }
        public Byte CodeVazeiat { get; set; }
        public String KardexDesc { get; set; }
        public Int32 InsertDateID { get; set; }
        public Int32? InsertUserID { get; set; }
        public Int32? EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> HeaderID_Hamkaran { get; set; }
        public String Anbar_Name { get; set; }
        public String AnbarType_Name { get; set; }
        public String CodeNoeForm_Text { get; set; }
        public String TahvilGirandeh_Name { get; set; }
        public String Tour_Name { get; set; }
        public String TarikhForm_Shamsi { get; set; }
        public Nullable<long> RowID { get; set; }
        public String MarkazName { get; set; }
        public String CodeVazeiat_Text { get; set; }
    }

    public class JsonKardex_Hamkaran
    {
        public Int32 Kardex_HamkaranID { get; set; }
        public Nullable<Int32> Kardex_HamkaranID_Link { get; set; }
        public Int32 TarikhFormID { get; set; }
        public String PersonelCode_TahvilGirandeh { get; set; }
        public String PersonelName_TahvilGirandeh { get; set; }
        public Nullable<Int32> TahvilGirandehID { get; set; }
        public String CodeKala { get; set; }
        public String NameKala { get; set; }
        /// <summary>
        /// PubProductID and KardexID are nullable, so a row may carry CodeKala and NameKala with no
        /// PubProductID.
        /// </summary>
        public Nullable<Int32> PubProductID { get; set; }
        /// <summary>
        /// Tedad is an Int32 here while detail lines hold Tedad1 and Tedad3 as doubles, so moving a
        /// detail quantity into this field needs an explicit cast.
        /// </summary>
        public Int32 Tedad { get; set; }
        public Nullable<Int32> InsertEditDateID { get; set; }
        public Nullable<Int32> InsertEditUserID { get; set; }
        public Int32 ID_Hamkaran { get; set; }
        public Nullable<Int32> KardexID { get; set; }
        public Int16 Status { get; set; }
        public String PubProductName { get; set; }
    }
    public class JsonKardex_Detail_Search
    {
        public Nullable<long> RowID { get; set; }
        public Int32 KardexSatrID { get; set; }
        public Int32 KardexID { get; set; }
        public Int32 PupProductID { get; set; }
        public string CodePubProduct { get; set; }
        public Double Tedad3 { get; set; }
        public Int32 KardexSatrGhesmatID { get; set; }
        public Int32 AnbarGhesmatID { get; set; }
        public Int32 AnbarID { get; set; }
        public String TarikhTolid { get; set; }
        public String TarikhEngheza { get; set; }
        public Nullable<Int32> TarikhFormID { get; set; }
        /// <summary>
        /// Each Mojodi and WithoutTour count is a separate nullable int; nothing here sums them.
        /// </summary>
        public Nullable<Int32> Mojodi { get; set; }
        public Int32 PakhshID { get; set; }
        public Nullable<Int32> ResidMojodi { get; set; }
        public Nullable<Int32> HavaleMojodi { get; set; }
        public Nullable<Int32> ReferFromNamiandeMojodi { get; set; }
        public Nullable<Int32> ReferToSupplyerMojodi { get; set; }
        public Nullable<Int32> HavaleWithoutTour { get; set; }
        public Nullable<Int32> ReferHavaleWithoutTour { get; set; }
        public String NamePubProduct { get; set; }
        public String NameAnbar { get; set; }
        public String NameAnbarGhesmat { get; set; }
        public Nullable<Byte> SubTourTypeID { get; set; }
        public Double Tedad1 { get; set; }
        /// <summary>
        /// TourID and TahvilGirandehID are plain ints here though nullable on the Kardex header, so
        /// an unset value reads 0.
        /// </summary>
        public int TourID { get; set; }
        public Int32 TahvilGirandehID { get; set; }
    }
    #endregion

}
