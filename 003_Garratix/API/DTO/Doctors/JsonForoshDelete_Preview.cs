
/*
 * Preview row named for Forosh deletion. It pairs most integer IDs with display text, such as
 * ForoshDateID with ForoshDate and InsertUserID with InsertUser_DisplayName.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonForoshDelete_Preview
    {
        public int ID { get; set; }
        public int? RowID { get; set; }
        public int? ForoshDateID { get; set; }
        public string ForoshDate { get; set; }

        public int? PakhshID { get; set; }
        public int? PakhshMarkazID { get; set; }

        public string Pakhsh_Name { get; set; }
        public string PakhshMarkaz_Name { get; set; }

        public int? DarokhaneID { get; set; }
        public string Darokhane_Name { get; set; }

        public int? ProductID { get; set; }
        public string ProductCode { get; set; }
        public string Product_Name { get; set; }

        public int? KhalesNum { get; set; }

        /// <summary>
        /// KhalesFee is long?, so it can exceed the int limit of 2,147,483,647 that applies to
        /// KhalesNum.
        /// </summary>
        public long? KhalesFee { get; set; }

        public int? InsertDateID { get; set; }
        public string InsertDate { get; set; }

        public int? InsertUserID { get; set; }
        public string InsertUser_DisplayName { get; set; }

    }
}
