/*
 * Price of a rival product on a date ID for a given price type. Price is an int, so it cannot
 * exceed 2,147,483,647 and holds no fractions.
 */
using System.Web;

namespace Garratix.API.DTO.Doctors
{
    public class JsonRivalProductPrice
    {
        public int RivalProductPriceID { get; set; }

        public int RivalProductID { get; set; }

        public int PriceDateID { get; set; }

        public int ProductPriceTypeID { get; set; }

        public int Price { get; set; }

        public int? InsertDateID { get; set; }

        public int? InsertUserID { get; set; }

        public int? EditDateID { get; set; }

        public int? EditUserID { get; set; }

        public string PersianDateIDFormat { get; set; }

    }
}
