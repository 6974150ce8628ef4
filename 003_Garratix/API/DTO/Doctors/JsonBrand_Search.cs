/*
 * Search result row for a brand and its company. CompanyID is a short, not an int.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonBrand_Search
    {
        public int BrandID { get; set; }

        public string Name { get; set; }

        public short CompanyID { get; set; }

        public string CompanyName { get; set; }

        public bool IsActive { get; set; }
    }
}
