/*
 * Message entity whose strings Msg, SendTime, ReceiveTime, TraceCode and MobileNumber each keep
 * the raw assigned value in a private field and pass it through BaseStatic.ReplaceFunction on
 * every read, so a read can differ from what was set; EntityObjectName is the only plain string.
 * Send and receive dates are integer IDs kept beside the time strings.
 */
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Messages
{
    public class Message : BaseEntity
    {
        public int MessageID { get; set; }

        /// <summary>
        /// IsReceived is an int rather than a bool, so values other than 0 and 1 are not excluded
        /// here.
        /// </summary>
        public int IsReceived { get; set; }

        #region Msg

        private string _Msg;

        public string Msg
        {
            get { return BaseStatic.ReplaceFunction(_Msg); }
            set { _Msg = value; }
        }
        #endregion

        public int? SenderUserID { get; set; }

        public int? SendDateID { get; set; }

        #region SendTime

        private string _SendTime;

        public string SendTime
        {
            get { return BaseStatic.ReplaceFunction(_SendTime); }
            set { _SendTime = value; }
        }
        #endregion 

        public int? ReceiveDateID { get; set; }

        #region ReceiveTime

        private string _ReceiveTime;

        public string ReceiveTime
        {
            get { return BaseStatic.ReplaceFunction(_ReceiveTime); }
            set { _ReceiveTime = value; }
        }


        #endregion

        public int? ReceiverTypeID { get; set; }

        public int? EntityObjectID { get; set; } //  شماره رکورد پزشک در این جدول

        #region EntityObjectName

        public string EntityObjectName { get; set; }

        #endregion

        public int? ReceiverUserID { get; set; } //  شماره پزشک در این جدول

        public int? DeliveryStatus { get; set; }

        #region TraceCode

        private string _TraceCode;

        public string TraceCode
        {
            get { return BaseStatic.ReplaceFunction(_TraceCode); }
            set { _TraceCode = value; }
        }


        #endregion

        #region MobileNumber

        private string _MobileNumber;

        public string MobileNumber
        {
            get { return BaseStatic.ReplaceFunction(_MobileNumber); }
            set { _MobileNumber = value; }
        }

        #endregion

    }
}
