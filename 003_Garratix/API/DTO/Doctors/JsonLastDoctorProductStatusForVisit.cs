/*
 * Flattened row of one visit product with its status values spread over fixed numbered slots.
 * There are seven Drp slots, three Txt slots and four Num slots. Each slot has a value followed by
 * two parent name strings, ParentEName and ParentPName.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonLastDoctorProductStatusForVisit
    {
        public int DoctorVisitProductID { get; set; }
        public int DoctorVisitID { get; set; }
        /// <summary>
        /// CompanyID is short?, unlike the int IDs around it.
        /// </summary>
        public short? CompanyID { get; set; }
        public int? BrandID { get; set; }
        public int? ProductID { get; set; }
        /// <summary>
        /// TourVisitPackNum is byte?, limited to 0 to 255 or null.
        /// </summary>
        public byte? TourVisitPackNum { get; set; }
        /// <summary>
        /// VisitLevelID is a non-nullable byte, so it always holds a value from 0 to 255 and
        /// defaults to 0.
        /// </summary>
        public byte VisitLevelID { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }

        /// <summary>
        /// Drp slots 1 to 7 hold int? values. Because the slots are fixed properties, an eighth
        /// value has no place in this shape.
        /// </summary>
        public int? DrpProductStatusDfnID1 { get; set; }

        public string DrpProductStatusDfnID1_ParentEName { get; set; }

        public string DrpProductStatusDfnID1_ParentPName { get; set; }

        public int? DrpProductStatusDfnID2 { get; set; }

        public string DrpProductStatusDfnID2_ParentEName { get; set; }

        public string DrpProductStatusDfnID2_ParentPName { get; set; }

        public int? DrpProductStatusDfnID3 { get; set; }

        public string DrpProductStatusDfnID3_ParentEName { get; set; }

        public string DrpProductStatusDfnID3_ParentPName { get; set; }

        public int? DrpProductStatusDfnID4 { get; set; }

        public string DrpProductStatusDfnID4_ParentEName { get; set; }

        public string DrpProductStatusDfnID4_ParentPName { get; set; }

        public int? DrpProductStatusDfnID5 { get; set; }

        public string DrpProductStatusDfnID5_ParentEName { get; set; }

        public string DrpProductStatusDfnID5_ParentPName { get; set; }

        public int? DrpProductStatusDfnID6 { get; set; }

        public string DrpProductStatusDfnID6_ParentEName { get; set; }

        public string DrpProductStatusDfnID6_ParentPName { get; set; }

        public int? DrpProductStatusDfnID7 { get; set; }

        public string DrpProductStatusDfnID7_ParentEName { get; set; }

        public string DrpProductStatusDfnID7_ParentPName { get; set; }

        /// <summary>
        /// Txt slots 1 to 3 hold string values, each followed by its two parent name strings.
        /// </summary>
        public string TxtProductStatusDfnID1 { get; set; }

        public string TxtProductStatusDfnID1_ParentEName { get; set; }

        public string TxtProductStatusDfnID1_ParentPName { get; set; }

        public string TxtProductStatusDfnID2 { get; set; }

        public string TxtProductStatusDfnID2_ParentEName { get; set; }

        public string TxtProductStatusDfnID2_ParentPName { get; set; }

        public string TxtProductStatusDfnID3 { get; set; }

        public string TxtProductStatusDfnID3_ParentEName { get; set; }

        public string TxtProductStatusDfnID3_ParentPName { get; set; }

        /// <summary>
        /// Num slots 1 to 4 hold int? values, so fractional numbers cannot be carried here, unlike
        /// the double? ValNum in JsonDoctorVisitProductsStatus.
        /// </summary>
        public int? NumProductStatusDfnID1 { get; set; }

        public string NumProductStatusDfnID1_ParentEName { get; set; }

        public string NumProductStatusDfnID1_ParentPName { get; set; }

        public int? NumProductStatusDfnID2 { get; set; }

        public string NumProductStatusDfnID2_ParentEName { get; set; }

        public string NumProductStatusDfnID2_ParentPName { get; set; }

        public int? NumProductStatusDfnID3 { get; set; }

        public string NumProductStatusDfnID3_ParentEName { get; set; }

        public string NumProductStatusDfnID3_ParentPName { get; set; }

        public int? NumProductStatusDfnID4 { get; set; }

        public string NumProductStatusDfnID4_ParentEName { get; set; }

        public string NumProductStatusDfnID4_ParentPName { get; set; }

        /// <summary>
        /// DoctorPrescriptionNum stands apart from the numbered slots as a single int?.
        /// </summary>
        public int? DoctorPrescriptionNum { get; set; }
    }
}
