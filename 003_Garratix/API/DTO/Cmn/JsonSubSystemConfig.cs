namespace Garratix.API.DTO.Cmn
{
    /// <summary>
    /// Every setting is a string, the counts included, so consumers must parse values themselves.
    /// An unset setting is null, not empty or 0. A property added here is serialized with the rest
    /// under default settings.
    /// </summary>
    public class JsonSubSystemConfig
    {

        /// <summary>
        /// هزینه   
        /// </summary>
        public string Cost
        {
            get;
            set;
        }

        /// <summary>
        /// فروش
        /// </summary>
        public string Forosh
        {
            get;
            set;
        }

        /// <summary>
        /// انبار
        /// </summary>
        public string Anbar
        {
            get;
            set;
        }

        /// <summary>
        /// پلن فعالیت
        /// </summary>
        public string ActionPlans
        {
            get;
            set;
        }
        /// <summary>
        /// حضوروغیاب
        /// </summary>
        public string FingerPrint
        {
            get;
            set;
        }

        /// <summary>
        /// پیامک
        /// </summary>
        public string Sms
        {
            get;
            set;
        }

        /// <summary>
        /// فراوانی
        /// </summary>
        public string Frequency
        {
            get;
            set;
        }

        /// <summary>
        ///  ویژگیهای محصول          
        /// </summary>
        public string ProductParams
        {
            get;
            set;
        }
        /// <summary>
        /// فرم ساز
        /// </summary>
        public string Form
        {
            get;
            set;       
        }

        /// <summary>
        /// فاکتور 
        /// </summary>
        public string Invoice
        {
            get;
            set;
        }

        /// <summary>
        /// دستگاه
        /// </summary>
        public string Device
        {
            get;
            set;
        }

        /// <summary>
        /// ارسال پیامک
        /// </summary>
        public string SendSms
        {
            get;
            set;
        }

        /// <summary>
        /// کاربران
        /// </summary>
        public string UserCount
        {
            // Text, not a number, so parse it before comparing and expect null when unset.
            get;
            set;
        }
        /// <summary>
        /// دستگاه
        /// </summary>
        public string DeviceCount
        {
            // Device and DeviceCount share the same summary text but are separate properties.
            get;
            set;
        }
        /// <summary>
        /// SectionName
        /// </summary>
        public string SectionName
        {
            get;
            set;
        }


        /// <summary>
        /// کاردکس
        /// </summary>
        public string KardexHamkaran
        {
            get;
            set;
        }

        /// <summary>
        /// وصال گشت
        /// </summary>
        public string VesalGasht
        {
            get;
            set;
        }

        /// <summary>
        /// تقلب
        /// </summary>
        public string FraudDetection
        {
            get;
            set;
        }

        /// <summary>
        /// پورس لاين
        /// </summary>
        public string Porsline
        {
            get;
            set;
        }

        /// <summary>
        /// دیتاکرو
        /// </summary>
        public string DataCrew
        {
            get;
            set;
        }
    }
}
