namespace Pribedor.Web3dUserAccounts
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CheckAccountExistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CheckAccountExistsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Pribedor.Web3dUserAccounts.modEnumReturnValueEnum Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Pribedor.Web3dUserAccounts.modEnumReturnValueEnum)(this.results[0]));
            }
        }
    }
}
