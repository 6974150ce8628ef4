/*
 * Status value attached to one visit product, selected by ProductStatus_DfnID. It carries a text
 * value in ValTxt and a nullable number in ValNum.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorVisitProductsStatus
    {
        public int DoctorVisitProductStatusID { get; set; }

        public int DoctorVisitProductID { get; set; }

        public int ProductStatus_DfnID { get; set; }

        public string ValTxt { get; set; }

        public double? ValNum { get; set; }

        public int? InsertDateID { get; set; }

        public int? InsertUserID { get; set; }

        public int? EditDateID { get; set; }

        public int? EditUserID { get; set; }

    }
}
