/*
 * Holds one pairing row, keyed by ProductRivalProductID, with the product, company and brand names
 * for each of its two sides.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonRivalProductSearch
    {
        public int ProductRivalProductID{set;get;}

        public string ProductName{set;get;}

        public string CompanyName{set;get;}

        public string BrandName{set;get;}

        public string RivalProductName{set;get;}

        public string RivalCompanyName{set;get;}

        public string RivalBrandName{set;get;}
   
    }
}
