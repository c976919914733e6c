namespace Pribedor.Web3dUserAccounts {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="dbQueryReturnValueEnum", Namespace="http://schemas.datacontract.org/2004/07/web3d")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum dbQueryReturnValueEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rvForbiden = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rvExpired = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rvOK = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rvError = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rvNotFound = 4,
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="modEnum.ReturnValueEnum", Namespace="http://schemas.datacontract.org/2004/07/Cloud3D_Services")]
    public enum modEnumReturnValueEnum {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 0,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SQLConnectFailed = 100,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ValidateFailed = 200,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 300,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UserNameExists = 400,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_ERROR,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NORMAL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_IGNORE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_LOGIN_FAILED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_FORBIDDEN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_OPEN_MISSING,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NOT_OPEN,
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="modEnum.LicenseEditionEnum", Namespace="http://schemas.datacontract.org/2004/07/Cloud3D_Services")]
    public enum modEnumLicenseEditionEnum {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_NONE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_TRIAL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_BASIC,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E_FULL,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OMFocus = 100,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OMFull = 200,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RWFocus = 300,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RWFull = 400,
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="modEnum.LicenseReturnValueEnum", Namespace="http://schemas.datacontract.org/2004/07/Cloud3D_Services")]
    public enum modEnumLicenseReturnValueEnum {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SQLConnectFailed = 100,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AccountDoesNotExist = 200,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectToLicServerFailed = 250,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorFromLicServer = 260,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 300,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IUserAccountsCredentials", Namespace="http://schemas.datacontract.org/2004/07/web3d")]
    public partial class IUserAccountsCredentials : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CompanyField;
        
        private string EmailField;
        
        private string HashedPasswordField;
        
        private string IDField;
        
        private string InspectorIDField;
        
        private string PasswordField;
        
        private string UserField;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HashedPassword {
            get {
                return this.HashedPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.HashedPasswordField, value) != true)) {
                    this.HashedPasswordField = value;
                    this.RaisePropertyChanged("HashedPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InspectorID {
            get {
                return this.InspectorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.InspectorIDField, value) != true)) {
                    this.InspectorIDField = value;
                    this.RaisePropertyChanged("InspectorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                if ((object.ReferenceEquals(this.UserField, value) != true)) {
                    this.UserField = value;
                    this.RaisePropertyChanged("User");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IUserAccountsLicenseReturnCondition", Namespace="http://schemas.datacontract.org/2004/07/web3d")]
    public partial class IUserAccountsLicenseReturnCondition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private IUserAccountsCredentials InformationField;
        
        private dbQueryReturnValueEnum ReturnValueField;
        
        private string DescriptionField;
        
        private bool LeaseField;
        
        private System.DateTime LeaseDateField;
        
        private string LicenseKeyField;
        
        private Pribedor.Web3dUserAccounts.modEnumLicenseReturnValueEnum ValueField;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IUserAccountsCredentials Info {
            get {
                return this.InformationField;
            }
            set {
                if ((object.ReferenceEquals(this.InformationField, value) != true)) {
                    this.InformationField = value;
                    this.RaisePropertyChanged("Info");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public dbQueryReturnValueEnum ReturnValue {
            get {
                return this.ReturnValueField;
            }
            set {
                if ((this.ReturnValueField.Equals(value) != true)) {
                    this.ReturnValueField = value;
                    this.RaisePropertyChanged("ReturnValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Lease {
            get {
                return this.LeaseField;
            }
            set {
                if ((this.LeaseField.Equals(value) != true)) {
                    this.LeaseField = value;
                    this.RaisePropertyChanged("Lease");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LeaseDate {
            get {
                return this.LeaseDateField;
            }
            set {
                if ((this.LeaseDateField.Equals(value) != true)) {
                    this.LeaseDateField = value;
                    this.RaisePropertyChanged("LeaseDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseKey {
            get {
                return this.LicenseKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenseKeyField, value) != true)) {
                    this.LicenseKeyField = value;
                    this.RaisePropertyChanged("LicenseKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pribedor.Web3dUserAccounts.modEnumLicenseReturnValueEnum Value {
            get {
                return this.ValueField;
            }
            set {
                if ((this.ValueField.Equals(value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IUserAccountsSubAccountsList", Namespace="http://schemas.datacontract.org/2004/07/web3d")]
    public partial class IUserAccountsSubAccountsList : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string[] StorageAccountNamesField;
        
        private string[] StorageAccountPasswordsField;
        
        private System.Collections.ObjectModel.ObservableCollection<Pribedor.Web3dUserAccounts.IUserAccountsCredentials> AccountsListField;
        
        private Pribedor.Web3dUserAccounts.modEnumReturnValueEnum ResultField;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] StorageAccountNames {
            get {
                return this.StorageAccountNamesField;
            }
            set {
                if ((object.ReferenceEquals(this.StorageAccountNamesField, value) != true)) {
                    this.StorageAccountNamesField = value;
                    this.RaisePropertyChanged("StorageAccountNames");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] StorageAccountPasswords {
            get {
                return this.StorageAccountPasswordsField;
            }
            set {
                if ((object.ReferenceEquals(this.StorageAccountPasswordsField, value) != true)) {
                    this.StorageAccountPasswordsField = value;
                    this.RaisePropertyChanged("StorageAccountPasswords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Pribedor.Web3dUserAccounts.IUserAccountsCredentials> AccountsList {
            get {
                return this.AccountsListField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountsListField, value) != true)) {
                    this.AccountsListField = value;
                    this.RaisePropertyChanged("AccountsList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pribedor.Web3dUserAccounts.modEnumReturnValueEnum Result {
            get {
                return this.ResultField;
            }
            set {
                if ((this.ResultField.Equals(value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://web3d", ConfigurationName="Web3dUserAccounts.IUserAccounts")]
    public interface IUserAccounts {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://web3d/IUserAccounts/CheckAccountExists", ReplyAction="http://web3d/IUserAccounts/CheckAccountExistsResponse")]
        System.IAsyncResult BeginCheckAccountExists(string szEmail, System.AsyncCallback callback, object asyncState);
        
        modEnumReturnValueEnum EndCheckAccountExists(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://web3d/IUserAccounts/License", ReplyAction="http://web3d/IUserAccounts/LicenseResponse")]
        System.IAsyncResult BeginLicense(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, System.AsyncCallback callback, object asyncState);
        
        IUserAccountsLicenseReturnCondition EndLicense(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://web3d/IUserAccounts/LicenseAndCreateNewAccount", ReplyAction="http://web3d/IUserAccounts/LicenseAndCreateNewAccountResponse")]
        System.IAsyncResult BeginLicenseAndCreateNewAccount(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, System.AsyncCallback callback, object asyncState);
        
        IUserAccountsLicenseReturnCondition EndLicenseAndCreateNewAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://web3d/IUserAccounts/Login", ReplyAction="http://web3d/IUserAccounts/LoginResponse")]
        System.IAsyncResult BeginLogin(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState);
        
        modEnumReturnValueEnum EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://web3d/IUserAccounts/GetSubAccounts", ReplyAction="http://web3d/IUserAccounts/GetSubAccountsResponse")]
        System.IAsyncResult BeginGetSubAccounts(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState);
        
        IUserAccountsSubAccountsList EndGetSubAccounts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://web3d/IUserAccounts/SetSubAccounts", ReplyAction="http://web3d/IUserAccounts/SetSubAccountsResponse")]
        System.IAsyncResult BeginSetSubAccounts(IUserAccountsCredentials CR, IUserAccountsSubAccountsList SubAccounts, System.AsyncCallback callback, object asyncState);
        
        modEnumReturnValueEnum EndSetSubAccounts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://web3d/IUserAccounts/GetCompanyID", ReplyAction="http://web3d/IUserAccounts/GetCompanyIDResponse")]
        System.IAsyncResult BeginGetCompanyID(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState);
        
        string EndGetCompanyID(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IUserAccountsChannel : Pribedor.Web3dUserAccounts.IUserAccounts, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CheckAccountExistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckAccountExistsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public modEnumReturnValueEnum Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((modEnumReturnValueEnum)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IUserAccountsLicenseReturnCondition Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IUserAccountsLicenseReturnCondition)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenseAndCreateNewAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LicenseAndCreateNewAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IUserAccountsLicenseReturnCondition Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IUserAccountsLicenseReturnCondition)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public modEnumReturnValueEnum Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((modEnumReturnValueEnum)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSubAccountsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSubAccountsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public IUserAccountsSubAccountsList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IUserAccountsSubAccountsList)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SetSubAccountsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetSubAccountsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public modEnumReturnValueEnum Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((modEnumReturnValueEnum)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetCompanyIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCompanyIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UserAccountsClient : System.ServiceModel.ClientBase<IUserAccounts>, IUserAccounts {
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate onBeginCheckAccountExistsDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate onEndCheckAccountExistsDelegate;
        
        private System.Threading.SendOrPostCallback onCheckAccountExistsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate onBeginLicenseDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate onEndLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onLicenseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate onBeginLicenseAndCreateNewAccountDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate onEndLicenseAndCreateNewAccountDelegate;
        
        private System.Threading.SendOrPostCallback onLicenseAndCreateNewAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate onBeginLoginDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate onEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate onBeginGetSubAccountsDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate onEndGetSubAccountsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSubAccountsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate onBeginSetSubAccountsDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate onEndSetSubAccountsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSubAccountsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate onBeginGetCompanyIDDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate onEndGetCompanyIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompanyIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public UserAccountsClient() : 
                base(UserAccountsClient.GetDefaultBinding(), UserAccountsClient.GetDefaultEndpointAddress()) {
        }
        
        public UserAccountsClient(UserAccountsClient.EndpointConfiguration endpointConfiguration) : 
                base(UserAccountsClient.GetBindingForEndpoint(endpointConfiguration), UserAccountsClient.GetEndpointAddress(endpointConfiguration)) {
        }
        
        public UserAccountsClient(UserAccountsClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(UserAccountsClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public UserAccountsClient(UserAccountsClient.EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(UserAccountsClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        public UserAccountsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookie" +
                            "ContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<CheckAccountExistsCompletedEventArgs> CheckAccountExistsCompleted;
        
        public event System.EventHandler<LicenseCompletedEventArgs> LicenseCompleted;
        
        public event System.EventHandler<LicenseAndCreateNewAccountCompletedEventArgs> LicenseAndCreateNewAccountCompleted;
        
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        public event System.EventHandler<GetSubAccountsCompletedEventArgs> GetSubAccountsCompleted;
        
        public event System.EventHandler<SetSubAccountsCompletedEventArgs> SetSubAccountsCompleted;
        
        public event System.EventHandler<GetCompanyIDCompletedEventArgs> GetCompanyIDCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Pribedor.Web3dUserAccounts.IUserAccounts.BeginCheckAccountExists(string szEmail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckAccountExists(szEmail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        modEnumReturnValueEnum Pribedor.Web3dUserAccounts.IUserAccounts.EndCheckAccountExists(System.IAsyncResult result) {
            return base.Channel.EndCheckAccountExists(result);
        }
        
        private System.IAsyncResult OnBeginCheckAccountExists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string szEmail = ((string)(inValues[0]));
            return ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).BeginCheckAccountExists(szEmail, callback, asyncState);
        }
        
        private object[] OnEndCheckAccountExists(System.IAsyncResult result) {
            modEnumReturnValueEnum retVal = ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).EndCheckAccountExists(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckAccountExistsCompleted(object state) {
            if ((this.CheckAccountExistsCompleted != null)) {
                System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckAccountExistsCompleted(this, new CheckAccountExistsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CheckAccountExistsAsync(string szEmail) {
            this.CheckAccountExistsAsync(szEmail, null);
        }
        
        public void CheckAccountExistsAsync(string szEmail, object userState) {
            if ((this.onBeginCheckAccountExistsDelegate == null)) {
                this.onBeginCheckAccountExistsDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate(this.OnBeginCheckAccountExists);
            }
            if ((this.onEndCheckAccountExistsDelegate == null)) {
                this.onEndCheckAccountExistsDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate(this.OnEndCheckAccountExists);
            }
            if ((this.onCheckAccountExistsCompletedDelegate == null)) {
                this.onCheckAccountExistsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckAccountExistsCompleted);
            }
            base.InvokeAsync(this.onBeginCheckAccountExistsDelegate, new object[] {
                        szEmail}, this.onEndCheckAccountExistsDelegate, this.onCheckAccountExistsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Pribedor.Web3dUserAccounts.IUserAccounts.BeginLicense(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLicense(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IUserAccountsLicenseReturnCondition Pribedor.Web3dUserAccounts.IUserAccounts.EndLicense(System.IAsyncResult result) {
            return base.Channel.EndLicense(result);
        }
        
        private System.IAsyncResult OnBeginLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            modEnumLicenseEditionEnum Edition = ((modEnumLicenseEditionEnum)(inValues[1]));
            string LicenseString = ((string)(inValues[2]));
            int LicEncodingVersion = ((int)(inValues[3]));
            string ProfileDetails = ((string)(inValues[4]));
            return ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).BeginLicense(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, callback, asyncState);
        }
        
        private object[] OnEndLicense(System.IAsyncResult result) {
            IUserAccountsLicenseReturnCondition retVal = ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).EndLicense(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLicenseCompleted(object state) {
            if ((this.LicenseCompleted != null)) {
                System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs)(state));
                this.LicenseCompleted(this, new LicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LicenseAsync(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails) {
            this.LicenseAsync(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, null);
        }
        
        public void LicenseAsync(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, object userState) {
            if ((this.onBeginLicenseDelegate == null)) {
                this.onBeginLicenseDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate(this.OnBeginLicense);
            }
            if ((this.onEndLicenseDelegate == null)) {
                this.onEndLicenseDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate(this.OnEndLicense);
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
        System.IAsyncResult Pribedor.Web3dUserAccounts.IUserAccounts.BeginLicenseAndCreateNewAccount(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLicenseAndCreateNewAccount(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IUserAccountsLicenseReturnCondition Pribedor.Web3dUserAccounts.IUserAccounts.EndLicenseAndCreateNewAccount(System.IAsyncResult result) {
            return base.Channel.EndLicenseAndCreateNewAccount(result);
        }
        
        private System.IAsyncResult OnBeginLicenseAndCreateNewAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            modEnumLicenseEditionEnum Edition = ((modEnumLicenseEditionEnum)(inValues[1]));
            string LicenseString = ((string)(inValues[2]));
            int LicEncodingVersion = ((int)(inValues[3]));
            string ProfileDetails = ((string)(inValues[4]));
            return ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).BeginLicenseAndCreateNewAccount(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, callback, asyncState);
        }
        
        private object[] OnEndLicenseAndCreateNewAccount(System.IAsyncResult result) {
            IUserAccountsLicenseReturnCondition retVal = ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).EndLicenseAndCreateNewAccount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLicenseAndCreateNewAccountCompleted(object state) {
            if ((this.LicenseAndCreateNewAccountCompleted != null)) {
                System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs)(state));
                this.LicenseAndCreateNewAccountCompleted(this, new LicenseAndCreateNewAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LicenseAndCreateNewAccountAsync(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails) {
            this.LicenseAndCreateNewAccountAsync(CR, Edition, LicenseString, LicEncodingVersion, ProfileDetails, null);
        }
        
        public void LicenseAndCreateNewAccountAsync(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, object userState) {
            if ((this.onBeginLicenseAndCreateNewAccountDelegate == null)) {
                this.onBeginLicenseAndCreateNewAccountDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate(this.OnBeginLicenseAndCreateNewAccount);
            }
            if ((this.onEndLicenseAndCreateNewAccountDelegate == null)) {
                this.onEndLicenseAndCreateNewAccountDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate(this.OnEndLicenseAndCreateNewAccount);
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
        System.IAsyncResult Pribedor.Web3dUserAccounts.IUserAccounts.BeginLogin(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(CR, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        modEnumReturnValueEnum Pribedor.Web3dUserAccounts.IUserAccounts.EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            return ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).BeginLogin(CR, callback, asyncState);
        }
        
        private object[] OnEndLogin(System.IAsyncResult result) {
            modEnumReturnValueEnum retVal = ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoginAsync(IUserAccountsCredentials CR) {
            this.LoginAsync(CR, null);
        }
        
        public void LoginAsync(IUserAccountsCredentials CR, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        CR}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Pribedor.Web3dUserAccounts.IUserAccounts.BeginGetSubAccounts(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSubAccounts(CR, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IUserAccountsSubAccountsList Pribedor.Web3dUserAccounts.IUserAccounts.EndGetSubAccounts(System.IAsyncResult result) {
            return base.Channel.EndGetSubAccounts(result);
        }
        
        private System.IAsyncResult OnBeginGetSubAccounts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            return ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).BeginGetSubAccounts(CR, callback, asyncState);
        }
        
        private object[] OnEndGetSubAccounts(System.IAsyncResult result) {
            IUserAccountsSubAccountsList retVal = ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).EndGetSubAccounts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSubAccountsCompleted(object state) {
            if ((this.GetSubAccountsCompleted != null)) {
                System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSubAccountsCompleted(this, new GetSubAccountsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSubAccountsAsync(IUserAccountsCredentials CR) {
            this.GetSubAccountsAsync(CR, null);
        }
        
        public void GetSubAccountsAsync(IUserAccountsCredentials CR, object userState) {
            if ((this.onBeginGetSubAccountsDelegate == null)) {
                this.onBeginGetSubAccountsDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate(this.OnBeginGetSubAccounts);
            }
            if ((this.onEndGetSubAccountsDelegate == null)) {
                this.onEndGetSubAccountsDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate(this.OnEndGetSubAccounts);
            }
            if ((this.onGetSubAccountsCompletedDelegate == null)) {
                this.onGetSubAccountsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubAccountsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSubAccountsDelegate, new object[] {
                        CR}, this.onEndGetSubAccountsDelegate, this.onGetSubAccountsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Pribedor.Web3dUserAccounts.IUserAccounts.BeginSetSubAccounts(IUserAccountsCredentials CR, IUserAccountsSubAccountsList SubAccounts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSubAccounts(CR, SubAccounts, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        modEnumReturnValueEnum Pribedor.Web3dUserAccounts.IUserAccounts.EndSetSubAccounts(System.IAsyncResult result) {
            return base.Channel.EndSetSubAccounts(result);
        }
        
        private System.IAsyncResult OnBeginSetSubAccounts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            IUserAccountsSubAccountsList SubAccounts = ((IUserAccountsSubAccountsList)(inValues[1]));
            return ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).BeginSetSubAccounts(CR, SubAccounts, callback, asyncState);
        }
        
        private object[] OnEndSetSubAccounts(System.IAsyncResult result) {
            modEnumReturnValueEnum retVal = ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).EndSetSubAccounts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetSubAccountsCompleted(object state) {
            if ((this.SetSubAccountsCompleted != null)) {
                System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSubAccountsCompleted(this, new SetSubAccountsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSubAccountsAsync(IUserAccountsCredentials CR, IUserAccountsSubAccountsList SubAccounts) {
            this.SetSubAccountsAsync(CR, SubAccounts, null);
        }
        
        public void SetSubAccountsAsync(IUserAccountsCredentials CR, IUserAccountsSubAccountsList SubAccounts, object userState) {
            if ((this.onBeginSetSubAccountsDelegate == null)) {
                this.onBeginSetSubAccountsDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate(this.OnBeginSetSubAccounts);
            }
            if ((this.onEndSetSubAccountsDelegate == null)) {
                this.onEndSetSubAccountsDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate(this.OnEndSetSubAccounts);
            }
            if ((this.onSetSubAccountsCompletedDelegate == null)) {
                this.onSetSubAccountsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSubAccountsCompleted);
            }
            base.InvokeAsync(this.onBeginSetSubAccountsDelegate, new object[] {
                        CR,
                        SubAccounts}, this.onEndSetSubAccountsDelegate, this.onSetSubAccountsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Pribedor.Web3dUserAccounts.IUserAccounts.BeginGetCompanyID(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompanyID(CR, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Pribedor.Web3dUserAccounts.IUserAccounts.EndGetCompanyID(System.IAsyncResult result) {
            return base.Channel.EndGetCompanyID(result);
        }
        
        private System.IAsyncResult OnBeginGetCompanyID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            return ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).BeginGetCompanyID(CR, callback, asyncState);
        }
        
        private object[] OnEndGetCompanyID(System.IAsyncResult result) {
            string retVal = ((Pribedor.Web3dUserAccounts.IUserAccounts)(this)).EndGetCompanyID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCompanyIDCompleted(object state) {
            if ((this.GetCompanyIDCompleted != null)) {
                System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompanyIDCompleted(this, new GetCompanyIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCompanyIDAsync(IUserAccountsCredentials CR) {
            this.GetCompanyIDAsync(CR, null);
        }
        
        public void GetCompanyIDAsync(IUserAccountsCredentials CR, object userState) {
            if ((this.onBeginGetCompanyIDDelegate == null)) {
                this.onBeginGetCompanyIDDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate(this.OnBeginGetCompanyID);
            }
            if ((this.onEndGetCompanyIDDelegate == null)) {
                this.onEndGetCompanyIDDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate(this.OnEndGetCompanyID);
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
                System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IUserAccounts>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override Pribedor.Web3dUserAccounts.IUserAccounts CreateChannel() {
            return new UserAccountsClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IUserAccounts)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IUserAccounts)) {
                return new System.ServiceModel.EndpointAddress("https://useraccounts.example/UserAccounts.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return UserAccountsClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IUserAccounts);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return UserAccountsClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IUserAccounts);
        }
        
        private class UserAccountsClientChannel : ChannelBase<IUserAccounts>, IUserAccounts {
            
            public UserAccountsClientChannel(System.ServiceModel.ClientBase<Pribedor.Web3dUserAccounts.IUserAccounts> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginCheckAccountExists(string szEmail, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = szEmail;
                System.IAsyncResult _result = base.BeginInvoke("CheckAccountExists", _args, callback, asyncState);
                return _result;
            }
            
            public modEnumReturnValueEnum EndCheckAccountExists(System.IAsyncResult result) {
                object[] _args = new object[0];
                modEnumReturnValueEnum _result = ((modEnumReturnValueEnum)(base.EndInvoke("CheckAccountExists", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLicense(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = CR;
                _args[1] = Edition;
                _args[2] = LicenseString;
                _args[3] = LicEncodingVersion;
                _args[4] = ProfileDetails;
                System.IAsyncResult _result = base.BeginInvoke("License", _args, callback, asyncState);
                return _result;
            }
            
            public IUserAccountsLicenseReturnCondition EndLicense(System.IAsyncResult result) {
                object[] _args = new object[0];
                IUserAccountsLicenseReturnCondition _result = ((IUserAccountsLicenseReturnCondition)(base.EndInvoke("License", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLicenseAndCreateNewAccount(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = CR;
                _args[1] = Edition;
                _args[2] = LicenseString;
                _args[3] = LicEncodingVersion;
                _args[4] = ProfileDetails;
                System.IAsyncResult _result = base.BeginInvoke("LicenseAndCreateNewAccount", _args, callback, asyncState);
                return _result;
            }
            
            public IUserAccountsLicenseReturnCondition EndLicenseAndCreateNewAccount(System.IAsyncResult result) {
                object[] _args = new object[0];
                IUserAccountsLicenseReturnCondition _result = ((IUserAccountsLicenseReturnCondition)(base.EndInvoke("LicenseAndCreateNewAccount", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLogin(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = CR;
                System.IAsyncResult _result = base.BeginInvoke("Login", _args, callback, asyncState);
                return _result;
            }
            
            public modEnumReturnValueEnum EndLogin(System.IAsyncResult result) {
                object[] _args = new object[0];
                modEnumReturnValueEnum _result = ((modEnumReturnValueEnum)(base.EndInvoke("Login", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSubAccounts(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = CR;
                System.IAsyncResult _result = base.BeginInvoke("GetSubAccounts", _args, callback, asyncState);
                return _result;
            }
            
            public IUserAccountsSubAccountsList EndGetSubAccounts(System.IAsyncResult result) {
                object[] _args = new object[0];
                IUserAccountsSubAccountsList _result = ((IUserAccountsSubAccountsList)(base.EndInvoke("GetSubAccounts", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetSubAccounts(IUserAccountsCredentials CR, IUserAccountsSubAccountsList SubAccounts, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = CR;
                _args[1] = SubAccounts;
                System.IAsyncResult _result = base.BeginInvoke("SetSubAccounts", _args, callback, asyncState);
                return _result;
            }
            
            public modEnumReturnValueEnum EndSetSubAccounts(System.IAsyncResult result) {
                object[] _args = new object[0];
                modEnumReturnValueEnum _result = ((modEnumReturnValueEnum)(base.EndInvoke("SetSubAccounts", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCompanyID(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = CR;
                System.IAsyncResult _result = base.BeginInvoke("GetCompanyID", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGetCompanyID(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetCompanyID", _args, result)));
                return _result;
            }
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IUserAccounts,
        }
    }
}
