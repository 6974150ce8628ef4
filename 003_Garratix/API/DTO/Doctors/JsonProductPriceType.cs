/*
 * Named price type with an ID and nullable insert and edit stamps.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonProductPriceType
    {
        public int ProductPriceTypeID { get; set; }

        public string PriceName { get; set; }

        public int? InsertEditDateID { get; set; }

        public int? InsertEditUserID { get; set; }

    }
}
