namespace Pribedor.Web3dUserAccounts
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IUserAccounts.SubAccountsList", Namespace="http://schemas.datacontract.org/2004/07/Cloud3D_Services")]
    public struct IUserAccountsSubAccountsList : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<Pribedor.Web3dUserAccounts.IUserAccountsCredentials> AccountsListField;
        
        private Pribedor.Web3dUserAccounts.modEnumReturnValueEnum ResultField;
        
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
        
        private void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
