/*
 * Stores user feedback with sender and date IDs; Msg keeps the assigned text unchanged but returns
 * it through BaseStatic.ReplaceFunction on every read.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Messages
{
    public class Feedback:BaseEntity
    {
        public int FeedBackID { get; set; }
        public int SendUserID { get; set; }
        public int SendDateID { get; set; }
        private string _Msg;

        public string Msg
        {
            get { return BaseStatic.ReplaceFunction(_Msg); }
            set { _Msg = value; }
        }

        public int? Status { get; set; }

        #region Navigations


        public virtual User NpUser { get; set; }

        #endregion

    }



}
