/*
 * Location entry whose ParentID may be null. Code is a byte, so it ranges from 0 to 255.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonLocationCode
    {
        public int LocationID { get; set; }

        public int? ParentID { get; set; }

        public string Text { get; set; }

        public string FullText { get; set; }

        public byte Code { get; set; }
    }
}
