// The data and event-argument types of the BellaVia (PW Kara) request service that RequestService.cs uses and that
// its WSDL generator would have written beside it. The service's data members are not known here: the classes carry
// the XML type names only, so the answers deserialize (unknown elements are skipped) and reach the caller.
namespace Garratix.PWKaraBellaViaWService {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://processingworld.com")]
    public partial class Employee { }

    [XmlType(Namespace="http://processingworld.com")]
    public partial class SaveRequestResult { }

    [XmlType(Namespace="http://processingworld.com")]
    public partial class RemainKardexInformationWithString { }

    [XmlType(Namespace="http://processingworld.com")]
    public partial class KardexStatusInformation { }

    [XmlType(Namespace="http://processingworld.com")]
    public partial class KardexStatusInformationWithString { }

    [XmlType(Namespace="http://processingworld.com")]
    public partial class Card { }

    [XmlType(Namespace="http://processingworld.com")]
    public partial class ServiceErrorInformation { }

    /// <summary>
    /// The answer of an asynchronous call: the values the service returned (the result, then the out values).
    /// </summary>
    public abstract class RequestServiceCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;

        protected RequestServiceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public object[] Results {
            get {
                this.RaiseExceptionIfNecessary();
                return this.results;
            }
        }
    }

    public delegate void EmployeeGetByEmployeeNumberCompletedEventHandler(object sender, EmployeeGetByEmployeeNumberCompletedEventArgs e);
    public class EmployeeGetByEmployeeNumberCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal EmployeeGetByEmployeeNumberCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void EmployeeGetByPersNumberCompletedEventHandler(object sender, EmployeeGetByPersNumberCompletedEventArgs e);
    public class EmployeeGetByPersNumberCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal EmployeeGetByPersNumberCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void SaveDailyRequestsCompletedEventHandler(object sender, SaveDailyRequestsCompletedEventArgs e);
    public class SaveDailyRequestsCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal SaveDailyRequestsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void SaveHourlyRequestCompletedEventHandler(object sender, SaveHourlyRequestCompletedEventArgs e);
    public class SaveHourlyRequestCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal SaveHourlyRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void SaveAttendanceCompletedEventHandler(object sender, SaveAttendanceCompletedEventArgs e);
    public class SaveAttendanceCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal SaveAttendanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void UpdateDailyRequestsCompletedEventHandler(object sender, UpdateDailyRequestsCompletedEventArgs e);
    public class UpdateDailyRequestsCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal UpdateDailyRequestsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void CheckDataFileExistanceCompletedEventHandler(object sender, CheckDataFileExistanceCompletedEventArgs e);
    public class CheckDataFileExistanceCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal CheckDataFileExistanceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void GetRaminKardexCompletedEventHandler(object sender, GetRaminKardexCompletedEventArgs e);
    public class GetRaminKardexCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal GetRaminKardexCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void GetRaminKardexWithStringCompletedEventHandler(object sender, GetRaminKardexWithStringCompletedEventArgs e);
    public class GetRaminKardexWithStringCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal GetRaminKardexWithStringCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void CalculateKardexStatusInIntervalCompletedEventHandler(object sender, CalculateKardexStatusInIntervalCompletedEventArgs e);
    public class CalculateKardexStatusInIntervalCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal CalculateKardexStatusInIntervalCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void CalculateKardexStatusInIntervalWithStringCompletedEventHandler(object sender, CalculateKardexStatusInIntervalWithStringCompletedEventArgs e);
    public class CalculateKardexStatusInIntervalWithStringCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal CalculateKardexStatusInIntervalWithStringCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void GetActiveDailyCardsCompletedEventHandler(object sender, GetActiveDailyCardsCompletedEventArgs e);
    public class GetActiveDailyCardsCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal GetActiveDailyCardsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void GetActiveHourlyCardsCompletedEventHandler(object sender, GetActiveHourlyCardsCompletedEventArgs e);
    public class GetActiveHourlyCardsCompletedEventArgs : RequestServiceCompletedEventArgs {
        internal GetActiveHourlyCardsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
