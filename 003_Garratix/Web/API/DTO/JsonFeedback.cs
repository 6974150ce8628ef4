/*
 * Holds one feedback message, with its sender and send date given both as IDs and as display
 * strings.
 */
namespace Garratix.Web.API.DTO
{
    public class JsonFeedback: BaseJsonObject
    {
        public int FeedbackID { get; set; }
        public int SendUserID { get; set; }
        public string SendUserStr { get; set; }
        public int SendDateID { get; set; }
        public string SendDateStr { get; set; }
        public string Msg { get; set; }
        public int ReceiverTypeID { get; set; }
        public string DisplayName { get; set; }
    }

}
