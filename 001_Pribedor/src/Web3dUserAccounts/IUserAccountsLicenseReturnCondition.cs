namespace Pribedor.Web3dUserAccounts
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IUserAccounts.LicenseReturnCondition", Namespace="http://schemas.datacontract.org/2004/07/Cloud3D_Services")]
    public struct IUserAccountsLicenseReturnCondition : System.ComponentModel.INotifyPropertyChanged {
        
        private string DescriptionField;
        
        private bool LeaseField;
        
        private System.DateTime LeaseDateField;
        
        private string LicenseKeyField;
        
        private Pribedor.Web3dUserAccounts.modEnumLicenseReturnValueEnum ValueField;
        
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
        
        private void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
