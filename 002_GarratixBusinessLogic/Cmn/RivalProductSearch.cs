/*
 * Search row, keyed by ProductRivalProductID, that pairs a product and its company and brand names
 * with a rival product and its rival company and brand names.
 */
using Garratix.BusinessLogic.Cmn;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Cmn
{
    public class RivalProductSearch
    {
        public int ProductRivalProductID { get; set; }
        public string ProductName { get; set; }
        public string CompanyName { get; set; }
        public string BrandName { get; set; }
        public string RivalProductName { get; set; }
        public string RivalCompanyName { get; set; }
        public string RivalBrandName { get; set; }
    }
}
