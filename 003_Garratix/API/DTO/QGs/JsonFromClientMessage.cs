/*
 * Message payload coming from a client. The date, the time and the Receivers list all arrive as
 * strings, and IsAll is an int, not a bool.
 */
namespace Garratix.API.DTO.QGs
{
    public class JsonFromClientMessage
    {
        public int MessageID { get; set; }
        public int ReceiverTypeID { get; set; }
        public int IsAll { get; set; }
        public string Msg { get; set; }
        public string SendDateID { get; set; }
        public string SendTime { get; set; }
        public string Receivers { get; set; }
    }
}
