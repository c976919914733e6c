namespace Pribedor.PribedorListInspections {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public partial class IUserAccountsCredentials : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string PasswordField;
        
        private string PwHashField;

        private string UserField;
        
        private string UsernameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
                this.RaisePropertyChanged("Password");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PwHash {
            get {
                return this.PwHashField;
            }
            set {
                this.PwHashField = value;
                this.RaisePropertyChanged("PwHash");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
                this.RaisePropertyChanged("User");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Username {
            get {
                return this.UsernameField;
            }
            set {
                this.UsernameField = value;
                this.RaisePropertyChanged("Username");
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public partial class IListInspectionsInspections : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long bytesToDownloadField;
        
        private IListInspectionsInspectionObject[] InspectionListField;
        
        private IListInspectionsInspectionObject[] serverResponseField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long bytesToDownload {
            get {
                return this.bytesToDownloadField;
            }
            set {
                this.bytesToDownloadField = value;
                this.RaisePropertyChanged("bytesToDownload");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IListInspectionsInspectionObject[] InspectionList {
            get {
                return this.InspectionListField;
            }
            set {
                this.InspectionListField = value;
                this.RaisePropertyChanged("InspectionList");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IListInspectionsInspectionObject[] serverResponse {
            get {
                return this.serverResponseField;
            }
            set {
                this.serverResponseField = value;
                this.RaisePropertyChanged("serverResponse");
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public partial class IListInspectionsInspectionObject : object, System.ComponentModel.INotifyPropertyChanged {
        
        private IListInspectionsInspectionObjectAccuracy accuracyField;
        
        private double altitudeField;
        
        private string countyField;
        
        private System.Nullable<System.DateTime> dateField;
        
        private System.Nullable<System.DateTime> followField;
        
        private System.Nullable<System.DateTime> followbyField;
        
        private System.DateTime InspectionDateField;
        
        private string InspectionNameField;
        
        private bool isVirginField;
        
        private double latitudeField;
        
        private System.Nullable<System.DateTime> lcDField;
        
        private double longitudeField;
        
        private string ManagementDataField;
        
        private IListInspectionsInspectionObjectming_type ming_typeField;
        
        private System.Guid modelIDField;
        
        private string modelNameField;
        
        private string NameField;
        
        private System.Nullable<System.DateTime> pending_sens_dateField;
        
        private string pending_userField;
        
        private decimal pitchField;
        
        private IListInspectionsInspectionRecordType RecordTypeField;
        
        private decimal rollField;
        
        private IListInspectionsInspectionObjectsar_type sar_typeField;
        
        private System.Nullable<System.DateTime> secondary_sens_dateField;
        
        private string secondary_userField;
        
        private int statusField;
        
        private modEnumStatusEnum StatusField;
        
        private IListInspectionsInspectionObjectussr_type ussr_typeField;
        
        private IListInspectionsInspectionObjectviolation_type violation_typeField;
        
        private decimal yawField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IListInspectionsInspectionObjectAccuracy accuracy {
            get {
                return this.accuracyField;
            }
            set {
                this.accuracyField = value;
                this.RaisePropertyChanged("accuracy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double altitude {
            get {
                return this.altitudeField;
            }
            set {
                this.altitudeField = value;
                this.RaisePropertyChanged("altitude");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string county {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
                this.RaisePropertyChanged("county");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<System.DateTime> date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.RaisePropertyChanged("date");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<System.DateTime> follow {
            get {
                return this.followField;
            }
            set {
                this.followField = value;
                this.RaisePropertyChanged("follow");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<System.DateTime> followby {
            get {
                return this.followbyField;
            }
            set {
                this.followbyField = value;
                this.RaisePropertyChanged("followby");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime InspectionDate {
            get {
                return this.InspectionDateField;
            }
            set {
                this.InspectionDateField = value;
                this.RaisePropertyChanged("InspectionDate");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InspectionName {
            get {
                return this.InspectionNameField;
            }
            set {
                this.InspectionNameField = value;
                this.RaisePropertyChanged("InspectionName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isVirgin {
            get {
                return this.isVirginField;
            }
            set {
                this.isVirginField = value;
                this.RaisePropertyChanged("isVirgin");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
                this.RaisePropertyChanged("latitude");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<System.DateTime> LcD {
            get {
                return this.lcDField;
            }
            set {
                this.lcDField = value;
                this.RaisePropertyChanged("LcD");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
                this.RaisePropertyChanged("longitude");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ManagementData {
            get {
                return this.ManagementDataField;
            }
            set {
                this.ManagementDataField = value;
                this.RaisePropertyChanged("ManagementData");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IListInspectionsInspectionObjectming_type ming_type {
            get {
                return this.ming_typeField;
            }
            set {
                this.ming_typeField = value;
                this.RaisePropertyChanged("ming_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Guid modelID {
            get {
                return this.modelIDField;
            }
            set {
                this.modelIDField = value;
                this.RaisePropertyChanged("modelID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modelName {
            get {
                return this.modelNameField;
            }
            set {
                this.modelNameField = value;
                this.RaisePropertyChanged("modelName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<System.DateTime> pending_sens_date {
            get {
                return this.pending_sens_dateField;
            }
            set {
                this.pending_sens_dateField = value;
                this.RaisePropertyChanged("pending_sens_date");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pending_user {
            get {
                return this.pending_userField;
            }
            set {
                this.pending_userField = value;
                this.RaisePropertyChanged("pending_user");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal pitch {
            get {
                return this.pitchField;
            }
            set {
                this.pitchField = value;
                this.RaisePropertyChanged("pitch");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IListInspectionsInspectionRecordType RecordType {
            get {
                return this.RecordTypeField;
            }
            set {
                this.RecordTypeField = value;
                this.RaisePropertyChanged("RecordType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal roll {
            get {
                return this.rollField;
            }
            set {
                this.rollField = value;
                this.RaisePropertyChanged("roll");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IListInspectionsInspectionObjectsar_type sar_type {
            get {
                return this.sar_typeField;
            }
            set {
                this.sar_typeField = value;
                this.RaisePropertyChanged("sar_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<System.DateTime> secondary_sens_date {
            get {
                return this.secondary_sens_dateField;
            }
            set {
                this.secondary_sens_dateField = value;
                this.RaisePropertyChanged("secondary_sens_date");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string secondary_user {
            get {
                return this.secondary_userField;
            }
            set {
                this.secondary_userField = value;
                this.RaisePropertyChanged("secondary_user");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public modEnumStatusEnum Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
                this.RaisePropertyChanged("Status");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IListInspectionsInspectionObjectussr_type ussr_type {
            get {
                return this.ussr_typeField;
            }
            set {
                this.ussr_typeField = value;
                this.RaisePropertyChanged("ussr_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IListInspectionsInspectionObjectviolation_type violation_type {
            get {
                return this.violation_typeField;
            }
            set {
                this.violation_typeField = value;
                this.RaisePropertyChanged("violation_type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal yaw {
            get {
                return this.yawField;
            }
            set {
                this.yawField = value;
                this.RaisePropertyChanged("yaw");
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public enum IListInspectionsInspectionObjectAccuracy {
        
        /// <remarks/>
        Excellent,
        
        /// <remarks/>
        Good,
        
        /// <remarks/>
        Fair,
        
        /// <remarks/>
        Poor,
        
        /// <remarks/>
        NotSet,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public enum IListInspectionsInspectionObjectming_type {
        
        /// <remarks/>
        Coal,
        
        /// <remarks/>
        Oil_and_Gas,
        
        /// <remarks/>
        Hard_Rock_Surface,
        
        /// <remarks/>
        Hard_Rock_Coal,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public enum IListInspectionsInspectionObjectsar_type {
        
        /// <remarks/>
        Original,
        
        /// <remarks/>
        Modified,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public enum IListInspectionsInspectionObjectussr_type {
        
        /// <remarks/>
        No,
        
        /// <remarks/>
        Yes,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public enum IListInspectionsInspectionObjectviolation_type {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Checklist,
        
        /// <remarks/>
        Notice,
        
        /// <remarks/>
        Alleged_Violation,
        
        /// <remarks/>
        Order_or_Cessation,
        
        /// <remarks/>
        Imminent_Danger_Order,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public enum modEnumReturnBoolean {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Web3DServices")]
    public partial class IListInspectionsReturnCondition : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string messageField;
        
        private int statusField;
        
        private int transferIDField;
        
        private modEnumReturnBoolean ValueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("message");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int transferID {
            get {
                return this.transferIDField;
            }
            set {
                this.transferIDField = value;
                this.RaisePropertyChanged("transferID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public modEnumReturnBoolean Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="IListInspections.InspectionRecordType", Namespace="http://schemas.datacontract.org/2004/07/Cloud3D_Services")]
    public enum IListInspectionsInspectionRecordType {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Pocket = 100,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Desktop = 200,
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="modEnum.StatusEnum", Namespace="http://schemas.datacontract.org/2004/07/Cloud3D_Services")]
    public enum modEnumStatusEnum {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 0,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Working = 1,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Complete = 2,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Finished = 3,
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
    }
}

namespace Pribedor.PribedorListInspections {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="PribedorListInspections.IListInspections")]
    [global::System.ServiceModel.XmlSerializerFormatAttribute()]
    public interface IListInspections {
        
        // CODEGEN: Generating message contract since the wrapper name (GetInspectionsRequest) of message GetInspectionsRequest does not match the default value (GetInspections)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IListInspections/GetInspections", ReplyAction="http://tempuri.org/IListInspections/GetInspectionsResponse")]
        global::System.IAsyncResult BeginGetInspections(IUserAccountsCredentials CR, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        IListInspectionsInspections EndGetInspections(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateInspectionRequest) of message UpdateInspectionRequest does not match the default value (UpdateInspection)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IListInspections/UpdateInspection", ReplyAction="http://tempuri.org/IListInspections/UpdateInspectionResponse")]
        global::System.IAsyncResult BeginUpdateInspection(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        IListInspectionsReturnCondition EndUpdateInspection(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (TransferInitRequest) of message TransferInitRequest does not match the default value (TransferInit)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IListInspections/TransferInit", ReplyAction="http://tempuri.org/IListInspections/TransferInitResponse")]
        global::System.IAsyncResult BeginTransferInit(IUserAccountsCredentials CR, string DestinationURI, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        IListInspectionsReturnCondition EndTransferInit(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (UploadStreamRequest) of message UploadStreamRequest does not match the default value (UploadStream)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IListInspections/UploadStream", ReplyAction="http://tempuri.org/IListInspections/UploadStreamResponse")]
        global::System.IAsyncResult BeginUploadStream(byte[] stream, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        IListInspectionsReturnCondition EndUploadStream(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (DownloadStreamRequest) of message DownloadStreamRequest does not match the default value (DownloadStream)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IListInspections/DownloadStream", ReplyAction="http://tempuri.org/IListInspections/DownloadStreamResponse")]
        global::System.IAsyncResult BeginDownloadStream(global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        byte[] EndDownloadStream(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateInspectionStatusRequest) of message UpdateInspectionStatusRequest does not match the default value (UpdateInspectionStatus)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IListInspections/UpdateInspectionStatus", ReplyAction="http://tempuri.org/IListInspections/UpdateInspectionStatusResponse")]
        global::System.IAsyncResult BeginUpdateInspectionStatus(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        IListInspectionsReturnCondition EndUpdateInspectionStatus(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (FilesizeRequest) of message FilesizeRequest does not match the default value (Filesize)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IListInspections/Filesize", ReplyAction="http://tempuri.org/IListInspections/FilesizeResponse")]
        global::System.IAsyncResult BeginFilesize(IUserAccountsCredentials CR, string URI, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        long EndFilesize(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (MaintenanceRequest) of message MaintenanceRequest does not match the default value (Maintenance)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IListInspections/Maintenance", ReplyAction="http://tempuri.org/IListInspections/MaintenanceResponse")]
        global::System.IAsyncResult BeginMaintenance(IUserAccountsCredentials CR, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        int EndMaintenance(global::System.IAsyncResult result);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetInspectionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        public GetInspectionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IListInspectionsInspections Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IListInspectionsInspections)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class UpdateInspectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        public UpdateInspectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IListInspectionsReturnCondition Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IListInspectionsReturnCondition)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class TransferInitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        public TransferInitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IListInspectionsReturnCondition Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IListInspectionsReturnCondition)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class UploadStreamCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        public UploadStreamCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IListInspectionsReturnCondition Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IListInspectionsReturnCondition)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DownloadStreamCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        public DownloadStreamCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class UpdateInspectionStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        public UpdateInspectionStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public IListInspectionsReturnCondition Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((IListInspectionsReturnCondition)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class FilesizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        public FilesizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MaintenanceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <remarks/>
        public MaintenanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ListInspectionsClient : System.ServiceModel.ClientBase<IListInspections>, IListInspections {
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginGetInspectionsDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndGetInspectionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetInspectionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginUpdateInspectionDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndUpdateInspectionDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateInspectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginTransferInitDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndTransferInitDelegate;
        
        private System.Threading.SendOrPostCallback onTransferInitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginUploadStreamDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndUploadStreamDelegate;
        
        private System.Threading.SendOrPostCallback onUploadStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginDownloadStreamDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndDownloadStreamDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginUpdateInspectionStatusDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndUpdateInspectionStatusDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateInspectionStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginFilesizeDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndFilesizeDelegate;
        
        private System.Threading.SendOrPostCallback onFilesizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginMaintenanceDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndMaintenanceDelegate;
        
        private System.Threading.SendOrPostCallback onMaintenanceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <remarks/>
        public ListInspectionsClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
        }
        
        /// <remarks/>
        public ListInspectionsClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
        }
        
        /// <remarks/>
        public ListInspectionsClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        /// <remarks/>
        public ListInspectionsClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        /// <remarks/>
        public ListInspectionsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public event System.EventHandler<GetInspectionsCompletedEventArgs> GetInspectionsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<UpdateInspectionCompletedEventArgs> UpdateInspectionCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TransferInitCompletedEventArgs> TransferInitCompleted;
        
        /// <remarks/>
        public event System.EventHandler<UploadStreamCompletedEventArgs> UploadStreamCompleted;
        
        /// <remarks/>
        public event System.EventHandler<DownloadStreamCompletedEventArgs> DownloadStreamCompleted;
        
        /// <remarks/>
        public event System.EventHandler<UpdateInspectionStatusCompletedEventArgs> UpdateInspectionStatusCompleted;
        
        /// <remarks/>
        public event System.EventHandler<FilesizeCompletedEventArgs> FilesizeCompleted;
        
        /// <remarks/>
        public event System.EventHandler<MaintenanceCompletedEventArgs> MaintenanceCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IListInspections.BeginGetInspections(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInspections(CR, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IListInspectionsInspections IListInspections.EndGetInspections(System.IAsyncResult result) {
            return base.Channel.EndGetInspections(result);
        }
        
        private System.IAsyncResult OnBeginGetInspections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            return ((IListInspections)(this)).BeginGetInspections(CR, callback, asyncState);
        }
        
        private object[] OnEndGetInspections(System.IAsyncResult result) {
            IListInspectionsInspections retVal = ((IListInspections)(this)).EndGetInspections(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInspectionsCompleted(object state) {
            if ((this.GetInspectionsCompleted != null)) {
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInspectionsCompleted(this, new GetInspectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetInspectionsAsync(IUserAccountsCredentials CR) {
            this.GetInspectionsAsync(CR, null);
        }
        
        /// <remarks/>
        public void GetInspectionsAsync(IUserAccountsCredentials CR, object userState) {
            if ((this.onBeginGetInspectionsDelegate == null)) {
                this.onBeginGetInspectionsDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginGetInspections);
            }
            if ((this.onEndGetInspectionsDelegate == null)) {
                this.onEndGetInspectionsDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndGetInspections);
            }
            if ((this.onGetInspectionsCompletedDelegate == null)) {
                this.onGetInspectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInspectionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetInspectionsDelegate, new object[] {
                        CR}, this.onEndGetInspectionsDelegate, this.onGetInspectionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IListInspections.BeginUpdateInspection(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInspection(CR, Inspection, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IListInspectionsReturnCondition IListInspections.EndUpdateInspection(System.IAsyncResult result) {
            return base.Channel.EndUpdateInspection(result);
        }
        
        private System.IAsyncResult OnBeginUpdateInspection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            IListInspectionsInspectionObject Inspection = ((IListInspectionsInspectionObject)(inValues[1]));
            return ((IListInspections)(this)).BeginUpdateInspection(CR, Inspection, callback, asyncState);
        }
        
        private object[] OnEndUpdateInspection(System.IAsyncResult result) {
            IListInspectionsReturnCondition retVal = ((IListInspections)(this)).EndUpdateInspection(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateInspectionCompleted(object state) {
            if ((this.UpdateInspectionCompleted != null)) {
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateInspectionCompleted(this, new UpdateInspectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateInspectionAsync(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection) {
            this.UpdateInspectionAsync(CR, Inspection, null);
        }
        
        /// <remarks/>
        public void UpdateInspectionAsync(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection, object userState) {
            if ((this.onBeginUpdateInspectionDelegate == null)) {
                this.onBeginUpdateInspectionDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginUpdateInspection);
            }
            if ((this.onEndUpdateInspectionDelegate == null)) {
                this.onEndUpdateInspectionDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndUpdateInspection);
            }
            if ((this.onUpdateInspectionCompletedDelegate == null)) {
                this.onUpdateInspectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateInspectionCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateInspectionDelegate, new object[] {
                        CR,
                        Inspection}, this.onEndUpdateInspectionDelegate, this.onUpdateInspectionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IListInspections.BeginTransferInit(IUserAccountsCredentials CR, string DestinationURI, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTransferInit(CR, DestinationURI, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IListInspectionsReturnCondition IListInspections.EndTransferInit(System.IAsyncResult result) {
            return base.Channel.EndTransferInit(result);
        }
        
        private System.IAsyncResult OnBeginTransferInit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            string DestinationURI = ((string)(inValues[1]));
            return ((IListInspections)(this)).BeginTransferInit(CR, DestinationURI, callback, asyncState);
        }
        
        private object[] OnEndTransferInit(System.IAsyncResult result) {
            IListInspectionsReturnCondition retVal = ((IListInspections)(this)).EndTransferInit(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTransferInitCompleted(object state) {
            if ((this.TransferInitCompleted != null)) {
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.TransferInitCompleted(this, new TransferInitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void TransferInitAsync(IUserAccountsCredentials CR, string DestinationURI) {
            this.TransferInitAsync(CR, DestinationURI, null);
        }
        
        /// <remarks/>
        public void TransferInitAsync(IUserAccountsCredentials CR, string DestinationURI, object userState) {
            if ((this.onBeginTransferInitDelegate == null)) {
                this.onBeginTransferInitDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginTransferInit);
            }
            if ((this.onEndTransferInitDelegate == null)) {
                this.onEndTransferInitDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndTransferInit);
            }
            if ((this.onTransferInitCompletedDelegate == null)) {
                this.onTransferInitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTransferInitCompleted);
            }
            base.InvokeAsync(this.onBeginTransferInitDelegate, new object[] {
                        CR,
                        DestinationURI}, this.onEndTransferInitDelegate, this.onTransferInitCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IListInspections.BeginUploadStream(byte[] stream, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadStream(stream, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IListInspectionsReturnCondition IListInspections.EndUploadStream(System.IAsyncResult result) {
            return base.Channel.EndUploadStream(result);
        }
        
        private System.IAsyncResult OnBeginUploadStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] stream = ((byte[])(inValues[0]));
            return ((IListInspections)(this)).BeginUploadStream(stream, callback, asyncState);
        }
        
        private object[] OnEndUploadStream(System.IAsyncResult result) {
            IListInspectionsReturnCondition retVal = ((IListInspections)(this)).EndUploadStream(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadStreamCompleted(object state) {
            if ((this.UploadStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadStreamCompleted(this, new UploadStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UploadStreamAsync(byte[] stream) {
            this.UploadStreamAsync(stream, null);
        }
        
        /// <remarks/>
        public void UploadStreamAsync(byte[] stream, object userState) {
            if ((this.onBeginUploadStreamDelegate == null)) {
                this.onBeginUploadStreamDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginUploadStream);
            }
            if ((this.onEndUploadStreamDelegate == null)) {
                this.onEndUploadStreamDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndUploadStream);
            }
            if ((this.onUploadStreamCompletedDelegate == null)) {
                this.onUploadStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadStreamCompleted);
            }
            base.InvokeAsync(this.onBeginUploadStreamDelegate, new object[] {
                        stream}, this.onEndUploadStreamDelegate, this.onUploadStreamCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IListInspections.BeginDownloadStream(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadStream(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] IListInspections.EndDownloadStream(System.IAsyncResult result) {
            return base.Channel.EndDownloadStream(result);
        }
        
        private System.IAsyncResult OnBeginDownloadStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IListInspections)(this)).BeginDownloadStream(callback, asyncState);
        }
        
        private object[] OnEndDownloadStream(System.IAsyncResult result) {
            byte[] retVal = ((IListInspections)(this)).EndDownloadStream(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadStreamCompleted(object state) {
            if ((this.DownloadStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.DownloadStreamCompleted(this, new DownloadStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DownloadStreamAsync() {
            this.DownloadStreamAsync(null);
        }
        
        /// <remarks/>
        public void DownloadStreamAsync(object userState) {
            if ((this.onBeginDownloadStreamDelegate == null)) {
                this.onBeginDownloadStreamDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginDownloadStream);
            }
            if ((this.onEndDownloadStreamDelegate == null)) {
                this.onEndDownloadStreamDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndDownloadStream);
            }
            if ((this.onDownloadStreamCompletedDelegate == null)) {
                this.onDownloadStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadStreamCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadStreamDelegate, null, this.onEndDownloadStreamDelegate, this.onDownloadStreamCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IListInspections.BeginUpdateInspectionStatus(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInspectionStatus(CR, Inspection, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IListInspectionsReturnCondition IListInspections.EndUpdateInspectionStatus(System.IAsyncResult result) {
            return base.Channel.EndUpdateInspectionStatus(result);
        }
        
        private System.IAsyncResult OnBeginUpdateInspectionStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            IListInspectionsInspectionObject Inspection = ((IListInspectionsInspectionObject)(inValues[1]));
            return ((IListInspections)(this)).BeginUpdateInspectionStatus(CR, Inspection, callback, asyncState);
        }
        
        private object[] OnEndUpdateInspectionStatus(System.IAsyncResult result) {
            IListInspectionsReturnCondition retVal = ((IListInspections)(this)).EndUpdateInspectionStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateInspectionStatusCompleted(object state) {
            if ((this.UpdateInspectionStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateInspectionStatusCompleted(this, new UpdateInspectionStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void UpdateInspectionStatusAsync(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection) {
            this.UpdateInspectionStatusAsync(CR, Inspection, null);
        }
        
        /// <remarks/>
        public void UpdateInspectionStatusAsync(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection, object userState) {
            if ((this.onBeginUpdateInspectionStatusDelegate == null)) {
                this.onBeginUpdateInspectionStatusDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginUpdateInspectionStatus);
            }
            if ((this.onEndUpdateInspectionStatusDelegate == null)) {
                this.onEndUpdateInspectionStatusDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndUpdateInspectionStatus);
            }
            if ((this.onUpdateInspectionStatusCompletedDelegate == null)) {
                this.onUpdateInspectionStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateInspectionStatusCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateInspectionStatusDelegate, new object[] {
                        CR,
                        Inspection}, this.onEndUpdateInspectionStatusDelegate, this.onUpdateInspectionStatusCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IListInspections.BeginFilesize(IUserAccountsCredentials CR, string URI, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFilesize(CR, URI, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        long IListInspections.EndFilesize(System.IAsyncResult result) {
            return base.Channel.EndFilesize(result);
        }
        
        private System.IAsyncResult OnBeginFilesize(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            string URI = ((string)(inValues[1]));
            return ((IListInspections)(this)).BeginFilesize(CR, URI, callback, asyncState);
        }
        
        private object[] OnEndFilesize(System.IAsyncResult result) {
            long retVal = ((IListInspections)(this)).EndFilesize(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFilesizeCompleted(object state) {
            if ((this.FilesizeCompleted != null)) {
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.FilesizeCompleted(this, new FilesizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void FilesizeAsync(IUserAccountsCredentials CR, string URI) {
            this.FilesizeAsync(CR, URI, null);
        }
        
        /// <remarks/>
        public void FilesizeAsync(IUserAccountsCredentials CR, string URI, object userState) {
            if ((this.onBeginFilesizeDelegate == null)) {
                this.onBeginFilesizeDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginFilesize);
            }
            if ((this.onEndFilesizeDelegate == null)) {
                this.onEndFilesizeDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndFilesize);
            }
            if ((this.onFilesizeCompletedDelegate == null)) {
                this.onFilesizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFilesizeCompleted);
            }
            base.InvokeAsync(this.onBeginFilesizeDelegate, new object[] {
                        CR,
                        URI}, this.onEndFilesizeDelegate, this.onFilesizeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IListInspections.BeginMaintenance(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMaintenance(CR, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int IListInspections.EndMaintenance(System.IAsyncResult result) {
            return base.Channel.EndMaintenance(result);
        }
        
        private System.IAsyncResult OnBeginMaintenance(object[] inValues, System.AsyncCallback callback, object asyncState) {
            IUserAccountsCredentials CR = ((IUserAccountsCredentials)(inValues[0]));
            return ((IListInspections)(this)).BeginMaintenance(CR, callback, asyncState);
        }
        
        private object[] OnEndMaintenance(System.IAsyncResult result) {
            int retVal = ((IListInspections)(this)).EndMaintenance(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMaintenanceCompleted(object state) {
            if ((this.MaintenanceCompleted != null)) {
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.MaintenanceCompleted(this, new MaintenanceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void MaintenanceAsync(IUserAccountsCredentials CR) {
            this.MaintenanceAsync(CR, null);
        }
        
        /// <remarks/>
        public void MaintenanceAsync(IUserAccountsCredentials CR, object userState) {
            if ((this.onBeginMaintenanceDelegate == null)) {
                this.onBeginMaintenanceDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginMaintenance);
            }
            if ((this.onEndMaintenanceDelegate == null)) {
                this.onEndMaintenanceDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndMaintenance);
            }
            if ((this.onMaintenanceCompletedDelegate == null)) {
                this.onMaintenanceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMaintenanceCompleted);
            }
            base.InvokeAsync(this.onBeginMaintenanceDelegate, new object[] {
                        CR}, this.onEndMaintenanceDelegate, this.onMaintenanceCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <remarks/>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IListInspections>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <remarks/>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IListInspections>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IListInspections>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IListInspections CreateChannel() {
            return new ListInspectionsClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IListInspections)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IListInspections)) {
                return new System.ServiceModel.EndpointAddress("https://inspections-service.example/ListInspections.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IListInspections);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IListInspections);
        }
        
        private class ListInspectionsClientChannel : ChannelBase<IListInspections>, IListInspections {
            
            public ListInspectionsClientChannel(System.ServiceModel.ClientBase<IListInspections> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetInspections(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = CR;
                System.IAsyncResult _result = base.BeginInvoke("GetInspections", _args, callback, asyncState);
                return _result;
            }
            
            public IListInspectionsInspections EndGetInspections(System.IAsyncResult result) {
                object[] _args = new object[0];
                IListInspectionsInspections _result = ((IListInspectionsInspections)(base.EndInvoke("GetInspections", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateInspection(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = CR;
                _args[1] = Inspection;
                System.IAsyncResult _result = base.BeginInvoke("UpdateInspection", _args, callback, asyncState);
                return _result;
            }
            
            public IListInspectionsReturnCondition EndUpdateInspection(System.IAsyncResult result) {
                object[] _args = new object[0];
                IListInspectionsReturnCondition _result = ((IListInspectionsReturnCondition)(base.EndInvoke("UpdateInspection", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTransferInit(IUserAccountsCredentials CR, string DestinationURI, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = CR;
                _args[1] = DestinationURI;
                System.IAsyncResult _result = base.BeginInvoke("TransferInit", _args, callback, asyncState);
                return _result;
            }
            
            public IListInspectionsReturnCondition EndTransferInit(System.IAsyncResult result) {
                object[] _args = new object[0];
                IListInspectionsReturnCondition _result = ((IListInspectionsReturnCondition)(base.EndInvoke("TransferInit", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUploadStream(byte[] stream, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = stream;
                System.IAsyncResult _result = base.BeginInvoke("UploadStream", _args, callback, asyncState);
                return _result;
            }
            
            public IListInspectionsReturnCondition EndUploadStream(System.IAsyncResult result) {
                object[] _args = new object[0];
                IListInspectionsReturnCondition _result = ((IListInspectionsReturnCondition)(base.EndInvoke("UploadStream", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDownloadStream(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("DownloadStream", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndDownloadStream(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("DownloadStream", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateInspectionStatus(IUserAccountsCredentials CR, IListInspectionsInspectionObject Inspection, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = CR;
                _args[1] = Inspection;
                System.IAsyncResult _result = base.BeginInvoke("UpdateInspectionStatus", _args, callback, asyncState);
                return _result;
            }
            
            public IListInspectionsReturnCondition EndUpdateInspectionStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                IListInspectionsReturnCondition _result = ((IListInspectionsReturnCondition)(base.EndInvoke("UpdateInspectionStatus", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginFilesize(IUserAccountsCredentials CR, string URI, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = CR;
                _args[1] = URI;
                System.IAsyncResult _result = base.BeginInvoke("Filesize", _args, callback, asyncState);
                return _result;
            }
            
            public long EndFilesize(System.IAsyncResult result) {
                object[] _args = new object[0];
                long _result = ((long)(base.EndInvoke("Filesize", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginMaintenance(IUserAccountsCredentials CR, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = CR;
                System.IAsyncResult _result = base.BeginInvoke("Maintenance", _args, callback, asyncState);
                return _result;
            }
            
            public int EndMaintenance(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("Maintenance", _args, result)));
                return _result;
            }
        }
        
        /// <remarks/>
        public enum EndpointConfiguration {
            
            /// <remarks/>
            BasicHttpBinding_IListInspections,
        }
    }
}
