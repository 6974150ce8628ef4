namespace Garratix.PWKaraBellaViaWService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IRequestService", Namespace="http://processingworld.com")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceErrorInformation))]
    public class RequestService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback EmployeeGetByEmployeeNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmployeeGetByPersNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDailyRequestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveHourlyRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAttendanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDailyRequestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckDataFileExistanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRaminKardexOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRaminKardexWithStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback CalculateKardexStatusInIntervalOperationCompleted;
        
        private System.Threading.SendOrPostCallback CalculateKardexStatusInIntervalWithStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActiveDailyCardsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActiveHourlyCardsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public RequestService() {
            this.Url = global::Garratix.Properties.Settings.Default.Garratix_PWKaraBellaViaWService1_RequestService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event EmployeeGetByEmployeeNumberCompletedEventHandler EmployeeGetByEmployeeNumberCompleted;
        
        public event EmployeeGetByPersNumberCompletedEventHandler EmployeeGetByPersNumberCompleted;
        
        public event SaveDailyRequestsCompletedEventHandler SaveDailyRequestsCompleted;
        
        public event SaveHourlyRequestCompletedEventHandler SaveHourlyRequestCompleted;
        
        public event SaveAttendanceCompletedEventHandler SaveAttendanceCompleted;
        
        public event UpdateDailyRequestsCompletedEventHandler UpdateDailyRequestsCompleted;
        
        public event CheckDataFileExistanceCompletedEventHandler CheckDataFileExistanceCompleted;
        
        public event GetRaminKardexCompletedEventHandler GetRaminKardexCompleted;
        
        public event GetRaminKardexWithStringCompletedEventHandler GetRaminKardexWithStringCompleted;
        
        public event CalculateKardexStatusInIntervalCompletedEventHandler CalculateKardexStatusInIntervalCompleted;
        
        public event CalculateKardexStatusInIntervalWithStringCompletedEventHandler CalculateKardexStatusInIntervalWithStringCompleted;
        
        public event GetActiveDailyCardsCompletedEventHandler GetActiveDailyCardsCompleted;
        
        public event GetActiveHourlyCardsCompletedEventHandler GetActiveHourlyCardsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/EmployeeGetByEmployeeNumber", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Employee EmployeeGetByEmployeeNumber(double employeeNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool employeeNumberSpecified) {
            object[] results = this.Invoke("EmployeeGetByEmployeeNumber", new object[] {
                        employeeNumber,
                        employeeNumberSpecified});
            return ((Employee)(results[0]));
        }
        
        public void EmployeeGetByEmployeeNumberAsync(double employeeNumber, bool employeeNumberSpecified) {
            this.EmployeeGetByEmployeeNumberAsync(employeeNumber, employeeNumberSpecified, null);
        }
        
        public void EmployeeGetByEmployeeNumberAsync(double employeeNumber, bool employeeNumberSpecified, object userState) {
            if ((this.EmployeeGetByEmployeeNumberOperationCompleted == null)) {
                this.EmployeeGetByEmployeeNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEmployeeGetByEmployeeNumberOperationCompleted);
            }
            this.InvokeAsync("EmployeeGetByEmployeeNumber", new object[] {
                        employeeNumber,
                        employeeNumberSpecified}, this.EmployeeGetByEmployeeNumberOperationCompleted, userState);
        }
        
        private void OnEmployeeGetByEmployeeNumberOperationCompleted(object arg) {
            if ((this.EmployeeGetByEmployeeNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EmployeeGetByEmployeeNumberCompleted(this, new EmployeeGetByEmployeeNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/EmployeeGetByPersNumber", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Employee EmployeeGetByPersNumber(double persNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool persNumberSpecified) {
            object[] results = this.Invoke("EmployeeGetByPersNumber", new object[] {
                        persNumber,
                        persNumberSpecified});
            return ((Employee)(results[0]));
        }
        
        public void EmployeeGetByPersNumberAsync(double persNumber, bool persNumberSpecified) {
            this.EmployeeGetByPersNumberAsync(persNumber, persNumberSpecified, null);
        }
        
        public void EmployeeGetByPersNumberAsync(double persNumber, bool persNumberSpecified, object userState) {
            if ((this.EmployeeGetByPersNumberOperationCompleted == null)) {
                this.EmployeeGetByPersNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEmployeeGetByPersNumberOperationCompleted);
            }
            this.InvokeAsync("EmployeeGetByPersNumber", new object[] {
                        persNumber,
                        persNumberSpecified}, this.EmployeeGetByPersNumberOperationCompleted, userState);
        }
        
        private void OnEmployeeGetByPersNumberOperationCompleted(object arg) {
            if ((this.EmployeeGetByPersNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EmployeeGetByPersNumberCompleted(this, new EmployeeGetByPersNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/SaveDailyRequests", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SaveRequestResult SaveDailyRequests([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] object requestId, double employeeNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool employeeNumberSpecified, System.DateTime startDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startDateSpecified, System.DateTime endDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool endDateSpecified, short cardNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cardNumberSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string description, double userId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool userIdSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userCode) {
            object[] results = this.Invoke("SaveDailyRequests", new object[] {
                        requestId,
                        employeeNumber,
                        employeeNumberSpecified,
                        startDate,
                        startDateSpecified,
                        endDate,
                        endDateSpecified,
                        cardNumber,
                        cardNumberSpecified,
                        description,
                        userId,
                        userIdSpecified,
                        userCode});
            return ((SaveRequestResult)(results[0]));
        }
        
        public void SaveDailyRequestsAsync(object requestId, double employeeNumber, bool employeeNumberSpecified, System.DateTime startDate, bool startDateSpecified, System.DateTime endDate, bool endDateSpecified, short cardNumber, bool cardNumberSpecified, string description, double userId, bool userIdSpecified, string userCode) {
            this.SaveDailyRequestsAsync(requestId, employeeNumber, employeeNumberSpecified, startDate, startDateSpecified, endDate, endDateSpecified, cardNumber, cardNumberSpecified, description, userId, userIdSpecified, userCode, null);
        }
        
        public void SaveDailyRequestsAsync(object requestId, double employeeNumber, bool employeeNumberSpecified, System.DateTime startDate, bool startDateSpecified, System.DateTime endDate, bool endDateSpecified, short cardNumber, bool cardNumberSpecified, string description, double userId, bool userIdSpecified, string userCode, object userState) {
            if ((this.SaveDailyRequestsOperationCompleted == null)) {
                this.SaveDailyRequestsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDailyRequestsOperationCompleted);
            }
            this.InvokeAsync("SaveDailyRequests", new object[] {
                        requestId,
                        employeeNumber,
                        employeeNumberSpecified,
                        startDate,
                        startDateSpecified,
                        endDate,
                        endDateSpecified,
                        cardNumber,
                        cardNumberSpecified,
                        description,
                        userId,
                        userIdSpecified,
                        userCode}, this.SaveDailyRequestsOperationCompleted, userState);
        }
        
        private void OnSaveDailyRequestsOperationCompleted(object arg) {
            if ((this.SaveDailyRequestsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveDailyRequestsCompleted(this, new SaveDailyRequestsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/SaveHourlyRequest", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SaveRequestResult SaveHourlyRequest([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] object requestId, double employeeNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool employeeNumberSpecified, System.DateTime startDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startDateSpecified, short cardNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cardNumberSpecified, int durationTotalMinute, [System.Xml.Serialization.XmlIgnoreAttribute()] bool durationTotalMinuteSpecified, int teloranceTotalMinute, [System.Xml.Serialization.XmlIgnoreAttribute()] bool teloranceTotalMinuteSpecified) {
            object[] results = this.Invoke("SaveHourlyRequest", new object[] {
                        requestId,
                        employeeNumber,
                        employeeNumberSpecified,
                        startDate,
                        startDateSpecified,
                        cardNumber,
                        cardNumberSpecified,
                        durationTotalMinute,
                        durationTotalMinuteSpecified,
                        teloranceTotalMinute,
                        teloranceTotalMinuteSpecified});
            return ((SaveRequestResult)(results[0]));
        }
        
        public void SaveHourlyRequestAsync(object requestId, double employeeNumber, bool employeeNumberSpecified, System.DateTime startDate, bool startDateSpecified, short cardNumber, bool cardNumberSpecified, int durationTotalMinute, bool durationTotalMinuteSpecified, int teloranceTotalMinute, bool teloranceTotalMinuteSpecified) {
            this.SaveHourlyRequestAsync(requestId, employeeNumber, employeeNumberSpecified, startDate, startDateSpecified, cardNumber, cardNumberSpecified, durationTotalMinute, durationTotalMinuteSpecified, teloranceTotalMinute, teloranceTotalMinuteSpecified, null);
        }
        
        public void SaveHourlyRequestAsync(object requestId, double employeeNumber, bool employeeNumberSpecified, System.DateTime startDate, bool startDateSpecified, short cardNumber, bool cardNumberSpecified, int durationTotalMinute, bool durationTotalMinuteSpecified, int teloranceTotalMinute, bool teloranceTotalMinuteSpecified, object userState) {
            if ((this.SaveHourlyRequestOperationCompleted == null)) {
                this.SaveHourlyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveHourlyRequestOperationCompleted);
            }
            this.InvokeAsync("SaveHourlyRequest", new object[] {
                        requestId,
                        employeeNumber,
                        employeeNumberSpecified,
                        startDate,
                        startDateSpecified,
                        cardNumber,
                        cardNumberSpecified,
                        durationTotalMinute,
                        durationTotalMinuteSpecified,
                        teloranceTotalMinute,
                        teloranceTotalMinuteSpecified}, this.SaveHourlyRequestOperationCompleted, userState);
        }
        
        private void OnSaveHourlyRequestOperationCompleted(object arg) {
            if ((this.SaveHourlyRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveHourlyRequestCompleted(this, new SaveHourlyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/SaveAttendance", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SaveRequestResult SaveAttendance([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] object requestId, double employeeNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool employeeNumberSpecified, System.DateTime attendanceDateTime, [System.Xml.Serialization.XmlIgnoreAttribute()] bool attendanceDateTimeSpecified, short status, [System.Xml.Serialization.XmlIgnoreAttribute()] bool statusSpecified) {
            object[] results = this.Invoke("SaveAttendance", new object[] {
                        requestId,
                        employeeNumber,
                        employeeNumberSpecified,
                        attendanceDateTime,
                        attendanceDateTimeSpecified,
                        status,
                        statusSpecified});
            return ((SaveRequestResult)(results[0]));
        }
        
        public void SaveAttendanceAsync(object requestId, double employeeNumber, bool employeeNumberSpecified, System.DateTime attendanceDateTime, bool attendanceDateTimeSpecified, short status, bool statusSpecified) {
            this.SaveAttendanceAsync(requestId, employeeNumber, employeeNumberSpecified, attendanceDateTime, attendanceDateTimeSpecified, status, statusSpecified, null);
        }
        
        public void SaveAttendanceAsync(object requestId, double employeeNumber, bool employeeNumberSpecified, System.DateTime attendanceDateTime, bool attendanceDateTimeSpecified, short status, bool statusSpecified, object userState) {
            if ((this.SaveAttendanceOperationCompleted == null)) {
                this.SaveAttendanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAttendanceOperationCompleted);
            }
            this.InvokeAsync("SaveAttendance", new object[] {
                        requestId,
                        employeeNumber,
                        employeeNumberSpecified,
                        attendanceDateTime,
                        attendanceDateTimeSpecified,
                        status,
                        statusSpecified}, this.SaveAttendanceOperationCompleted, userState);
        }
        
        private void OnSaveAttendanceOperationCompleted(object arg) {
            if ((this.SaveAttendanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveAttendanceCompleted(this, new SaveAttendanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/UpdateDailyRequests", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SaveRequestResult UpdateDailyRequests([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] object requestId, double employeeNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool employeeNumberSpecified, System.DateTime oldStartDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool oldStartDateSpecified, System.DateTime oldEndDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool oldEndDateSpecified, System.DateTime startDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startDateSpecified, System.DateTime endDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool endDateSpecified, short cardNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cardNumberSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string description, double userId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool userIdSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userCode) {
            object[] results = this.Invoke("UpdateDailyRequests", new object[] {
                        requestId,
                        employeeNumber,
                        employeeNumberSpecified,
                        oldStartDate,
                        oldStartDateSpecified,
                        oldEndDate,
                        oldEndDateSpecified,
                        startDate,
                        startDateSpecified,
                        endDate,
                        endDateSpecified,
                        cardNumber,
                        cardNumberSpecified,
                        description,
                        userId,
                        userIdSpecified,
                        userCode});
            return ((SaveRequestResult)(results[0]));
        }
        
        public void UpdateDailyRequestsAsync(object requestId, double employeeNumber, bool employeeNumberSpecified, System.DateTime oldStartDate, bool oldStartDateSpecified, System.DateTime oldEndDate, bool oldEndDateSpecified, System.DateTime startDate, bool startDateSpecified, System.DateTime endDate, bool endDateSpecified, short cardNumber, bool cardNumberSpecified, string description, double userId, bool userIdSpecified, string userCode) {
            this.UpdateDailyRequestsAsync(requestId, employeeNumber, employeeNumberSpecified, oldStartDate, oldStartDateSpecified, oldEndDate, oldEndDateSpecified, startDate, startDateSpecified, endDate, endDateSpecified, cardNumber, cardNumberSpecified, description, userId, userIdSpecified, userCode, null);
        }
        
        public void UpdateDailyRequestsAsync(object requestId, double employeeNumber, bool employeeNumberSpecified, System.DateTime oldStartDate, bool oldStartDateSpecified, System.DateTime oldEndDate, bool oldEndDateSpecified, System.DateTime startDate, bool startDateSpecified, System.DateTime endDate, bool endDateSpecified, short cardNumber, bool cardNumberSpecified, string description, double userId, bool userIdSpecified, string userCode, object userState) {
            if ((this.UpdateDailyRequestsOperationCompleted == null)) {
                this.UpdateDailyRequestsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDailyRequestsOperationCompleted);
            }
            this.InvokeAsync("UpdateDailyRequests", new object[] {
                        requestId,
                        employeeNumber,
                        employeeNumberSpecified,
                        oldStartDate,
                        oldStartDateSpecified,
                        oldEndDate,
                        oldEndDateSpecified,
                        startDate,
                        startDateSpecified,
                        endDate,
                        endDateSpecified,
                        cardNumber,
                        cardNumberSpecified,
                        description,
                        userId,
                        userIdSpecified,
                        userCode}, this.UpdateDailyRequestsOperationCompleted, userState);
        }
        
        private void OnUpdateDailyRequestsOperationCompleted(object arg) {
            if ((this.UpdateDailyRequestsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDailyRequestsCompleted(this, new UpdateDailyRequestsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/CheckDataFileExistance", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckDataFileExistance(double employeeNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool employeeNumberSpecified, System.DateTime date, [System.Xml.Serialization.XmlIgnoreAttribute()] bool dateSpecified, int telorance, [System.Xml.Serialization.XmlIgnoreAttribute()] bool teloranceSpecified, out bool CheckDataFileExistanceResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool CheckDataFileExistanceResultSpecified) {
            object[] results = this.Invoke("CheckDataFileExistance", new object[] {
                        employeeNumber,
                        employeeNumberSpecified,
                        date,
                        dateSpecified,
                        telorance,
                        teloranceSpecified});
            CheckDataFileExistanceResult = ((bool)(results[0]));
            CheckDataFileExistanceResultSpecified = ((bool)(results[1]));
        }
        
        public void CheckDataFileExistanceAsync(double employeeNumber, bool employeeNumberSpecified, System.DateTime date, bool dateSpecified, int telorance, bool teloranceSpecified) {
            this.CheckDataFileExistanceAsync(employeeNumber, employeeNumberSpecified, date, dateSpecified, telorance, teloranceSpecified, null);
        }
        
        public void CheckDataFileExistanceAsync(double employeeNumber, bool employeeNumberSpecified, System.DateTime date, bool dateSpecified, int telorance, bool teloranceSpecified, object userState) {
            if ((this.CheckDataFileExistanceOperationCompleted == null)) {
                this.CheckDataFileExistanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckDataFileExistanceOperationCompleted);
            }
            this.InvokeAsync("CheckDataFileExistance", new object[] {
                        employeeNumber,
                        employeeNumberSpecified,
                        date,
                        dateSpecified,
                        telorance,
                        teloranceSpecified}, this.CheckDataFileExistanceOperationCompleted, userState);
        }
        
        private void OnCheckDataFileExistanceOperationCompleted(object arg) {
            if ((this.CheckDataFileExistanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckDataFileExistanceCompleted(this, new CheckDataFileExistanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/GetRaminKardex", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetRaminKardex(double employeeNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool employeeNumberSpecified, System.DateTime startDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startDateSpecified, out int GetRaminKardexResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool GetRaminKardexResultSpecified) {
            object[] results = this.Invoke("GetRaminKardex", new object[] {
                        employeeNumber,
                        employeeNumberSpecified,
                        startDate,
                        startDateSpecified});
            GetRaminKardexResult = ((int)(results[0]));
            GetRaminKardexResultSpecified = ((bool)(results[1]));
        }
        
        public void GetRaminKardexAsync(double employeeNumber, bool employeeNumberSpecified, System.DateTime startDate, bool startDateSpecified) {
            this.GetRaminKardexAsync(employeeNumber, employeeNumberSpecified, startDate, startDateSpecified, null);
        }
        
        public void GetRaminKardexAsync(double employeeNumber, bool employeeNumberSpecified, System.DateTime startDate, bool startDateSpecified, object userState) {
            if ((this.GetRaminKardexOperationCompleted == null)) {
                this.GetRaminKardexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRaminKardexOperationCompleted);
            }
            this.InvokeAsync("GetRaminKardex", new object[] {
                        employeeNumber,
                        employeeNumberSpecified,
                        startDate,
                        startDateSpecified}, this.GetRaminKardexOperationCompleted, userState);
        }
        
        private void OnGetRaminKardexOperationCompleted(object arg) {
            if ((this.GetRaminKardexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRaminKardexCompleted(this, new GetRaminKardexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/GetRaminKardexWithString", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RemainKardexInformationWithString GetRaminKardexWithString(double employeeNumber, [System.Xml.Serialization.XmlIgnoreAttribute()] bool employeeNumberSpecified, System.DateTime startDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startDateSpecified) {
            object[] results = this.Invoke("GetRaminKardexWithString", new object[] {
                        employeeNumber,
                        employeeNumberSpecified,
                        startDate,
                        startDateSpecified});
            return ((RemainKardexInformationWithString)(results[0]));
        }
        
        public void GetRaminKardexWithStringAsync(double employeeNumber, bool employeeNumberSpecified, System.DateTime startDate, bool startDateSpecified) {
            this.GetRaminKardexWithStringAsync(employeeNumber, employeeNumberSpecified, startDate, startDateSpecified, null);
        }
        
        public void GetRaminKardexWithStringAsync(double employeeNumber, bool employeeNumberSpecified, System.DateTime startDate, bool startDateSpecified, object userState) {
            if ((this.GetRaminKardexWithStringOperationCompleted == null)) {
                this.GetRaminKardexWithStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRaminKardexWithStringOperationCompleted);
            }
            this.InvokeAsync("GetRaminKardexWithString", new object[] {
                        employeeNumber,
                        employeeNumberSpecified,
                        startDate,
                        startDateSpecified}, this.GetRaminKardexWithStringOperationCompleted, userState);
        }
        
        private void OnGetRaminKardexWithStringOperationCompleted(object arg) {
            if ((this.GetRaminKardexWithStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRaminKardexWithStringCompleted(this, new GetRaminKardexWithStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/CalculateKardexStatusInInterval", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KardexStatusInformation CalculateKardexStatusInInterval(int filterType, [System.Xml.Serialization.XmlIgnoreAttribute()] bool filterTypeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string searchValue, System.DateTime startDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startDateSpecified, System.DateTime endDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool endDateSpecified) {
            object[] results = this.Invoke("CalculateKardexStatusInInterval", new object[] {
                        filterType,
                        filterTypeSpecified,
                        searchValue,
                        startDate,
                        startDateSpecified,
                        endDate,
                        endDateSpecified});
            return ((KardexStatusInformation)(results[0]));
        }
        
        public void CalculateKardexStatusInIntervalAsync(int filterType, bool filterTypeSpecified, string searchValue, System.DateTime startDate, bool startDateSpecified, System.DateTime endDate, bool endDateSpecified) {
            this.CalculateKardexStatusInIntervalAsync(filterType, filterTypeSpecified, searchValue, startDate, startDateSpecified, endDate, endDateSpecified, null);
        }
        
        public void CalculateKardexStatusInIntervalAsync(int filterType, bool filterTypeSpecified, string searchValue, System.DateTime startDate, bool startDateSpecified, System.DateTime endDate, bool endDateSpecified, object userState) {
            if ((this.CalculateKardexStatusInIntervalOperationCompleted == null)) {
                this.CalculateKardexStatusInIntervalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCalculateKardexStatusInIntervalOperationCompleted);
            }
            this.InvokeAsync("CalculateKardexStatusInInterval", new object[] {
                        filterType,
                        filterTypeSpecified,
                        searchValue,
                        startDate,
                        startDateSpecified,
                        endDate,
                        endDateSpecified}, this.CalculateKardexStatusInIntervalOperationCompleted, userState);
        }
        
        private void OnCalculateKardexStatusInIntervalOperationCompleted(object arg) {
            if ((this.CalculateKardexStatusInIntervalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CalculateKardexStatusInIntervalCompleted(this, new CalculateKardexStatusInIntervalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/CalculateKardexStatusInIntervalWith" +
            "String", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KardexStatusInformationWithString CalculateKardexStatusInIntervalWithString(int filterType, [System.Xml.Serialization.XmlIgnoreAttribute()] bool filterTypeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string searchValue, System.DateTime startDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startDateSpecified, System.DateTime endDate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool endDateSpecified) {
            object[] results = this.Invoke("CalculateKardexStatusInIntervalWithString", new object[] {
                        filterType,
                        filterTypeSpecified,
                        searchValue,
                        startDate,
                        startDateSpecified,
                        endDate,
                        endDateSpecified});
            return ((KardexStatusInformationWithString)(results[0]));
        }
        
        public void CalculateKardexStatusInIntervalWithStringAsync(int filterType, bool filterTypeSpecified, string searchValue, System.DateTime startDate, bool startDateSpecified, System.DateTime endDate, bool endDateSpecified) {
            this.CalculateKardexStatusInIntervalWithStringAsync(filterType, filterTypeSpecified, searchValue, startDate, startDateSpecified, endDate, endDateSpecified, null);
        }
        
        public void CalculateKardexStatusInIntervalWithStringAsync(int filterType, bool filterTypeSpecified, string searchValue, System.DateTime startDate, bool startDateSpecified, System.DateTime endDate, bool endDateSpecified, object userState) {
            if ((this.CalculateKardexStatusInIntervalWithStringOperationCompleted == null)) {
                this.CalculateKardexStatusInIntervalWithStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCalculateKardexStatusInIntervalWithStringOperationCompleted);
            }
            this.InvokeAsync("CalculateKardexStatusInIntervalWithString", new object[] {
                        filterType,
                        filterTypeSpecified,
                        searchValue,
                        startDate,
                        startDateSpecified,
                        endDate,
                        endDateSpecified}, this.CalculateKardexStatusInIntervalWithStringOperationCompleted, userState);
        }
        
        private void OnCalculateKardexStatusInIntervalWithStringOperationCompleted(object arg) {
            if ((this.CalculateKardexStatusInIntervalWithStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CalculateKardexStatusInIntervalWithStringCompleted(this, new CalculateKardexStatusInIntervalWithStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/GetActiveDailyCards", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/PWKaraDataAccessLayer.Database.DataH" +
            "olderClass")]
        public Card[] GetActiveDailyCards() {
            object[] results = this.Invoke("GetActiveDailyCards", new object[0]);
            return ((Card[])(results[0]));
        }
        
        public void GetActiveDailyCardsAsync() {
            this.GetActiveDailyCardsAsync(null);
        }
        
        public void GetActiveDailyCardsAsync(object userState) {
            if ((this.GetActiveDailyCardsOperationCompleted == null)) {
                this.GetActiveDailyCardsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActiveDailyCardsOperationCompleted);
            }
            this.InvokeAsync("GetActiveDailyCards", new object[0], this.GetActiveDailyCardsOperationCompleted, userState);
        }
        
        private void OnGetActiveDailyCardsOperationCompleted(object arg) {
            if ((this.GetActiveDailyCardsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetActiveDailyCardsCompleted(this, new GetActiveDailyCardsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://processingworld.com/IRequestService/GetActiveHourlyCards", RequestNamespace="http://processingworld.com", ResponseNamespace="http://processingworld.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/PWKaraDataAccessLayer.Database.DataH" +
            "olderClass")]
        public Card[] GetActiveHourlyCards() {
            object[] results = this.Invoke("GetActiveHourlyCards", new object[0]);
            return ((Card[])(results[0]));
        }
        
        public void GetActiveHourlyCardsAsync() {
            this.GetActiveHourlyCardsAsync(null);
        }
        
        public void GetActiveHourlyCardsAsync(object userState) {
            if ((this.GetActiveHourlyCardsOperationCompleted == null)) {
                this.GetActiveHourlyCardsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActiveHourlyCardsOperationCompleted);
            }
            this.InvokeAsync("GetActiveHourlyCards", new object[0], this.GetActiveHourlyCardsOperationCompleted, userState);
        }
        
        private void OnGetActiveHourlyCardsOperationCompleted(object arg) {
            if ((this.GetActiveHourlyCardsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetActiveHourlyCardsCompleted(this, new GetActiveHourlyCardsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
