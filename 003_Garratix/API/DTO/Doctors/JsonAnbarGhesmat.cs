/*
 * Plain data carrier without a base class, for a record linked to AnbarID. The doubles Tol, Arz
 * and Ertefa sit next to VahedIDSize, and VaznGhabelTahamol sits next to VahedIDVazn.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
    public class JsonAnbarGhesmat
    {
        public int AnbarGhesmatID { get; set; }

        public int AnbarID { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Tabaghe, Rahro, Satr and Soton are byte?, so each accepts only 0 to 255 or null.
        /// </summary>
        public byte? Tabaghe { get; set; }

        public byte? Rahro { get; set; }

        public int? Ghafaseh { get; set; }

        public byte? Satr { get; set; }

        public byte? Soton { get; set; }

        public double? Tol { get; set; }

        public double? Arz { get; set; }

        public double? Ertefa { get; set; }

        public int? VahedIDSize { get; set; }

        public double? VaznGhabelTahamol { get; set; }

        public int? VahedIDVazn { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// InsertDateID may be null, but InsertUserID is non-nullable and defaults to 0 when unset.
        /// </summary>
        public int? InsertDateID { get; set; }

        public int InsertUserID { get; set; }

        public int? EditDateID { get; set; }

        public int? EditUserID { get; set; }
    }
}
