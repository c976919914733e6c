namespace Pribedor.Web3dUserAccounts
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Pribedor.Web3dUserAccounts.IUserAccountsLicenseReturnCondition Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Pribedor.Web3dUserAccounts.IUserAccountsLicenseReturnCondition)(this.results[0]));
            }
        }
    }
}
