/*
 * Holds one string setting for each subsystem or feature, such as Cost, Forosh, Anbar, Sms and
 * FingerPrint, plus UserCount, DeviceCount and SectionName. Every value is a string, the counts
 * included, so UserCount and DeviceCount must be parsed before they can be used as numbers.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class SubSystemConfig
    {
        public string Cost { get; set; }
        public string Forosh { get; set; }
        public string Anbar { get; set; }
        public string ActionPlans { get; set; }
        public string FingerPrint { get; set; }
        public string Sms { get; set; }
        public string Frequency { get; set; }
        public string ProductParams { get; set; }
        public string Form { get; set; }
        public string Invoice { get; set; }
        public string Device { get; set; }
        public string SendSms { get; set; }
        public string UserCount { get; set; }
        public string DeviceCount { get; set; }
        public string SectionName { get; set; }
        public string KardexHamkaran { get; set; }
        public string VesalGasht { get; set; }
        public string FraudDetection { get; set; }        
        public string Porsline { get; set; }
        public string DataCrew { get; set; }
    }
}
