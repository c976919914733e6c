namespace Pribedor.UserAccounts {
    using System;
    using System.ServiceModel;
    using CredentialsWS = Pribedor.Web3dUserAccounts.IUserAccountsCredentials;
    using LicenseReturnConditionWS = Pribedor.Web3dUserAccounts.IUserAccountsLicenseReturnCondition;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UserAccountsWSSoapClient : System.ServiceModel.ClientBase<UserAccountsWSSoap>, UserAccountsWSSoap {
        
        private BeginOperationDelegate onBeginCheckAccountExistsDelegate;
        
        private EndOperationDelegate onEndCheckAccountExistsDelegate;
        
        private System.Threading.SendOrPostCallback onCheckAccountExistsCompletedDelegate;
        
        private BeginOperationDelegate onBeginLicenseDelegate;
        
        private EndOperationDelegate onEndLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onLicenseCompletedDelegate;
        
        private BeginOperationDelegate onBeginLicenseAndCreateNewAccountDelegate;
        
        private EndOperationDelegate onEndLicenseAndCreateNewAccountDelegate;
        
        private System.Threading.SendOrPostCallback onLicenseAndCreateNewAccountCompletedDelegate;
        
        private BeginOperationDelegate onBeginLoginDelegate;
        
        private EndOperationDelegate onEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCompanyIDDelegate;
        
        private EndOperationDelegate onEndGetCompanyIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompanyIDCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public UserAccountsWSSoapClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
        }
        
        public UserAccountsWSSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
        }
        
        public UserAccountsWSSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public UserAccountsWSSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        public UserAccountsWSSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<CheckAccountExistsCompletedEventArgs> CheckAccountExistsCompleted;
        
        public event System.EventHandler<LicenseCompletedEventArgs> LicenseCompleted;
        
        public event System.EventHandler<LicenseAndCreateNewAccountCompletedEventArgs> LicenseAndCreateNewAccountCompleted;
        
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        public event System.EventHandler<GetCompanyIDCompletedEventArgs> GetCompanyIDCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult UserAccountsWSSoap.BeginCheckAccountExists(CheckAccountExistsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckAccountExists(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCheckAccountExists(string szEmail, System.AsyncCallback callback, object asyncState) {
            CheckAccountExistsRequest inValue = new CheckAccountExistsRequest();
            inValue.Body = new CheckAccountExistsRequestBody();
            inValue.Body.szEmail = szEmail;
            return ((UserAccountsWSSoap)(this)).BeginCheckAccountExists(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckAccountExistsResponse UserAccountsWSSoap.EndCheckAccountExists(System.IAsyncResult result) {
            return base.Channel.EndCheckAccountExists(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ReturnValueEnum EndCheckAccountExists(System.IAsyncResult result) {
            CheckAccountExistsResponse retVal = ((UserAccountsWSSoap)(this)).EndCheckAccountExists(result);
            return retVal.Body.CheckAccountExistsResult;
        }
        
        private System.IAsyncResult OnBeginCheckAccountExists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string szEmail = ((string)(inValues[0]));
            return this.BeginCheckAccountExists(szEmail, callback, asyncState);
        }
        
        private object[] OnEndCheckAccountExists(System.IAsyncResult result) {
            ReturnValueEnum retVal = this.EndCheckAccountExists(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckAccountExistsCompleted(object state) {
            if ((this.CheckAccountExistsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CheckAccountExistsCompleted(this, new CheckAccountExistsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckAccountExistsAsync(string szEmail) {
            this.CheckAccountExistsAsync(szEmail, null);
        }
        
        public void CheckAccountExistsAsync(string szEmail, object userState) {
            if ((this.onBeginCheckAccountExistsDelegate == null)) {
                this.onBeginCheckAccountExistsDelegate = new BeginOperationDelegate(this.OnBeginCheckAccountExists);
            }
            if ((this.onEndCheckAccountExistsDelegate == null)) {
                this.onEndCheckAccountExistsDelegate = new EndOperationDelegate(this.OnEndCheckAccountExists);
            }
            if ((this.onCheckAccountExistsCompletedDelegate == null)) {
                this.onCheckAccountExistsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckAccountExistsCompleted);
            }
            base.InvokeAsync(this.onBeginCheckAccountExistsDelegate, new object[] {
                        szEmail}, this.onEndCheckAccountExistsDelegate, this.onCheckAccountExistsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult UserAccountsWSSoap.BeginLicense(LicenseRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLicense(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLicense(CredentialsWS CR, LicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, System.AsyncCallback callback, object asyncState) {
            LicenseRequest inValue = new LicenseRequest();
            inValue.Body = new LicenseRequestBody();
            inValue.Body.CR = CR;
            inValue.Body.Edition = Edition;
            inValue.Body.LicenseString = LicenseString;
            inValue.Body.LicEncodingVersion = LicEncodingVersion;
            inValue.Body.ProfileDetails = ProfileDetails;
            return ((UserAccountsWSSoap)(this)).BeginLicense(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LicenseResponse UserAccountsWSSoap.EndLicense(System.IAsyncResult result) {
            return base.Channel.EndLicense(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private LicenseReturnConditionWS EndLicense(System.IAsyncResult result) {
            LicenseResponse retVal = ((UserAccountsWSSoap)(this)).EndLicense(result);
            return retVal.Body.LicenseResult;
        }
        
        private System.IAsyncResult OnBeginLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CredentialsWS CR = ((CredentialsWS)(inValues[0]));
            LicenseEditionEnum Edition = ((LicenseEditionEnum)(inValues[1]));
            string LicenseString = ((string)(inValues[2]));
            int LicEncodingVersion = ((int)(inValues[3]));
            string ProfileDetails = ((string)(inValues[4]));
            return this.BeginLicense(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, callback, asyncState);
        }
        
        private object[] OnEndLicense(System.IAsyncResult result) {
            LicenseReturnConditionWS retVal = this.EndLicense(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLicenseCompleted(object state) {
            if ((this.LicenseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LicenseCompleted(this, new LicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LicenseAsync(CredentialsWS CR, LicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails) {
            this.LicenseAsync(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, null);
        }
        
        public void LicenseAsync(CredentialsWS CR, LicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, object userState) {
            if ((this.onBeginLicenseDelegate == null)) {
                this.onBeginLicenseDelegate = new BeginOperationDelegate(this.OnBeginLicense);
            }
            if ((this.onEndLicenseDelegate == null)) {
                this.onEndLicenseDelegate = new EndOperationDelegate(this.OnEndLicense);
            }
            if ((this.onLicenseCompletedDelegate == null)) {
                this.onLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLicenseCompleted);
            }
            base.InvokeAsync(this.onBeginLicenseDelegate, new object[] {
                        CR,
                        Edition,
                        LicenseString,
                        LicEncodingVersion,
                        ProfileDetails}, this.onEndLicenseDelegate, this.onLicenseCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult UserAccountsWSSoap.BeginLicenseAndCreateNewAccount(LicenseAndCreateNewAccountRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLicenseAndCreateNewAccount(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLicenseAndCreateNewAccount(CredentialsWS CR, LicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, System.AsyncCallback callback, object asyncState) {
            LicenseAndCreateNewAccountRequest inValue = new LicenseAndCreateNewAccountRequest();
            inValue.Body = new LicenseAndCreateNewAccountRequestBody();
            inValue.Body.CR = CR;
            inValue.Body.Edition = Edition;
            inValue.Body.LicenseString = LicenseString;
            inValue.Body.LicEncodingVersion = LicEncodingVersion;
            inValue.Body.ProfileDetails = ProfileDetails;
            return ((UserAccountsWSSoap)(this)).BeginLicenseAndCreateNewAccount(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LicenseAndCreateNewAccountResponse UserAccountsWSSoap.EndLicenseAndCreateNewAccount(System.IAsyncResult result) {
            return base.Channel.EndLicenseAndCreateNewAccount(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private LicenseReturnConditionWS EndLicenseAndCreateNewAccount(System.IAsyncResult result) {
            LicenseAndCreateNewAccountResponse retVal = ((UserAccountsWSSoap)(this)).EndLicenseAndCreateNewAccount(result);
            return retVal.Body.LicenseAndCreateNewAccountResult;
        }
        
        private System.IAsyncResult OnBeginLicenseAndCreateNewAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CredentialsWS CR = ((CredentialsWS)(inValues[0]));
            LicenseEditionEnum Edition = ((LicenseEditionEnum)(inValues[1]));
            string LicenseString = ((string)(inValues[2]));
            int LicEncodingVersion = ((int)(inValues[3]));
            string ProfileDetails = ((string)(inValues[4]));
            return this.BeginLicenseAndCreateNewAccount(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, callback, asyncState);
        }
        
        private object[] OnEndLicenseAndCreateNewAccount(System.IAsyncResult result) {
            LicenseReturnConditionWS retVal = this.EndLicenseAndCreateNewAccount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLicenseAndCreateNewAccountCompleted(object state) {
            if ((this.LicenseAndCreateNewAccountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LicenseAndCreateNewAccountCompleted(this, new LicenseAndCreateNewAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LicenseAndCreateNewAccountAsync(CredentialsWS CR, LicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails) {
            this.LicenseAndCreateNewAccountAsync(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, null);
        }
        
        public void LicenseAndCreateNewAccountAsync(CredentialsWS CR, LicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, object userState) {
            if ((this.onBeginLicenseAndCreateNewAccountDelegate == null)) {
                this.onBeginLicenseAndCreateNewAccountDelegate = new BeginOperationDelegate(this.OnBeginLicenseAndCreateNewAccount);
            }
            if ((this.onEndLicenseAndCreateNewAccountDelegate == null)) {
                this.onEndLicenseAndCreateNewAccountDelegate = new EndOperationDelegate(this.OnEndLicenseAndCreateNewAccount);
            }
            if ((this.onLicenseAndCreateNewAccountCompletedDelegate == null)) {
                this.onLicenseAndCreateNewAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLicenseAndCreateNewAccountCompleted);
            }
            base.InvokeAsync(this.onBeginLicenseAndCreateNewAccountDelegate, new object[] {
                        CR,
                        Edition,
                        LicenseString,
                        LicEncodingVersion,
                        ProfileDetails}, this.onEndLicenseAndCreateNewAccountDelegate, this.onLicenseAndCreateNewAccountCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult UserAccountsWSSoap.BeginLogin(LoginRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLogin(CredentialsWS CR, System.AsyncCallback callback, object asyncState) {
            LoginRequest inValue = new LoginRequest();
            inValue.Body = new LoginRequestBody();
            inValue.Body.CR = CR;
            return ((UserAccountsWSSoap)(this)).BeginLogin(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse UserAccountsWSSoap.EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ReturnValueEnum EndLogin(System.IAsyncResult result) {
            LoginResponse retVal = ((UserAccountsWSSoap)(this)).EndLogin(result);
            return retVal.Body.LoginResult;
        }
        
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CredentialsWS CR = ((CredentialsWS)(inValues[0]));
            return this.BeginLogin(CR, callback, asyncState);
        }
        
        private object[] OnEndLogin(System.IAsyncResult result) {
            ReturnValueEnum retVal = this.EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoginAsync(CredentialsWS CR) {
            this.LoginAsync(CR, null);
        }
        
        public void LoginAsync(CredentialsWS CR, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        CR}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult UserAccountsWSSoap.BeginGetCompanyID(GetCompanyIDRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompanyID(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetCompanyID(CredentialsWS CR, System.AsyncCallback callback, object asyncState) {
            GetCompanyIDRequest inValue = new GetCompanyIDRequest();
            inValue.Body = new GetCompanyIDRequestBody();
            inValue.Body.CR = CR;
            return ((UserAccountsWSSoap)(this)).BeginGetCompanyID(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCompanyIDResponse UserAccountsWSSoap.EndGetCompanyID(System.IAsyncResult result) {
            return base.Channel.EndGetCompanyID(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetCompanyID(System.IAsyncResult result) {
            GetCompanyIDResponse retVal = ((UserAccountsWSSoap)(this)).EndGetCompanyID(result);
            return retVal.Body.GetCompanyIDResult;
        }
        
        private System.IAsyncResult OnBeginGetCompanyID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CredentialsWS CR = ((CredentialsWS)(inValues[0]));
            return this.BeginGetCompanyID(CR, callback, asyncState);
        }
        
        private object[] OnEndGetCompanyID(System.IAsyncResult result) {
            string retVal = this.EndGetCompanyID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCompanyIDCompleted(object state) {
            if ((this.GetCompanyIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCompanyIDCompleted(this, new GetCompanyIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCompanyIDAsync(CredentialsWS CR) {
            this.GetCompanyIDAsync(CR, null);
        }
        
        public void GetCompanyIDAsync(CredentialsWS CR, object userState) {
            if ((this.onBeginGetCompanyIDDelegate == null)) {
                this.onBeginGetCompanyIDDelegate = new BeginOperationDelegate(this.OnBeginGetCompanyID);
            }
            if ((this.onEndGetCompanyIDDelegate == null)) {
                this.onEndGetCompanyIDDelegate = new EndOperationDelegate(this.OnEndGetCompanyID);
            }
            if ((this.onGetCompanyIDCompletedDelegate == null)) {
                this.onGetCompanyIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompanyIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetCompanyIDDelegate, new object[] {
                        CR}, this.onEndGetCompanyIDDelegate, this.onGetCompanyIDCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override UserAccountsWSSoap CreateChannel() {
            return new UserAccountsWSSoapClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.UserAccountsWSSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = int.MaxValue;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.UserAccountsWSSoap)) {
                return new System.ServiceModel.EndpointAddress("http://services.example/UserAccountsWS.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return UserAccountsWSSoapClient.GetBindingForEndpoint(EndpointConfiguration.UserAccountsWSSoap);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return UserAccountsWSSoapClient.GetEndpointAddress(EndpointConfiguration.UserAccountsWSSoap);
        }
        
        private class UserAccountsWSSoapClientChannel : ChannelBase<UserAccountsWSSoap>, UserAccountsWSSoap {
            
            public UserAccountsWSSoapClientChannel(System.ServiceModel.ClientBase<UserAccountsWSSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginCheckAccountExists(CheckAccountExistsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CheckAccountExists", _args, callback, asyncState);
                return _result;
            }
            
            public CheckAccountExistsResponse EndCheckAccountExists(System.IAsyncResult result) {
                object[] _args = new object[0];
                CheckAccountExistsResponse _result = ((CheckAccountExistsResponse)(base.EndInvoke("CheckAccountExists", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLicense(LicenseRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("License", _args, callback, asyncState);
                return _result;
            }
            
            public LicenseResponse EndLicense(System.IAsyncResult result) {
                object[] _args = new object[0];
                LicenseResponse _result = ((LicenseResponse)(base.EndInvoke("License", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLicenseAndCreateNewAccount(LicenseAndCreateNewAccountRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("LicenseAndCreateNewAccount", _args, callback, asyncState);
                return _result;
            }
            
            public LicenseAndCreateNewAccountResponse EndLicenseAndCreateNewAccount(System.IAsyncResult result) {
                object[] _args = new object[0];
                LicenseAndCreateNewAccountResponse _result = ((LicenseAndCreateNewAccountResponse)(base.EndInvoke("LicenseAndCreateNewAccount", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLogin(LoginRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Login", _args, callback, asyncState);
                return _result;
            }
            
            public LoginResponse EndLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                LoginResponse _result = ((LoginResponse)(base.EndInvoke("Login", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCompanyID(GetCompanyIDRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetCompanyID", _args, callback, asyncState);
                return _result;
            }
            
            public GetCompanyIDResponse EndGetCompanyID(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCompanyIDResponse _result = ((GetCompanyIDResponse)(base.EndInvoke("GetCompanyID", _args, result)));
                return _result;
            }
        }
        
        public enum EndpointConfiguration {
            
            UserAccountsWSSoap,
        }
    }
}
