namespace Pribedor.UserAccounts {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseEditionEnum", Namespace="http://tempuri.org/")]
    public enum LicenseEditionEnum {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OMFocus,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OMFull,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RWFocus,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RWFull,
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ReturnValueEnum", Namespace="http://tempuri.org/")]
    public enum ReturnValueEnum {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OK,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SQLConnectFailed,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ValidateFailed,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UserNameExists,
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseReturnValueEnum", Namespace="http://tempuri.org/")]
    public enum LicenseReturnValueEnum {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Success,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SQLConnectFailed,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AccountDoesNotExist,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectToLicServerFailed,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorFromLicServer,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown,
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="UserAccounts.UserAccountsWSSoap")]
    public interface UserAccountsWSSoap {
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/CheckAccountExists", ReplyAction="*")]
        global::System.IAsyncResult BeginCheckAccountExists(CheckAccountExistsRequest request, global::System.AsyncCallback callback, object asyncState);

        /// <remarks/>
        CheckAccountExistsResponse EndCheckAccountExists(global::System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (LicenseRequest) of message LicenseRequest does not match the default value (License)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/License", ReplyAction="*")]
        global::System.IAsyncResult BeginLicense(LicenseRequest request, global::System.AsyncCallback callback, object asyncState);

        /// <remarks/>
        LicenseResponse EndLicense(global::System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (LicenseAndCreateNewAccountRequest) of message LicenseAndCreateNewAccountRequest does not match the default value (LicenseAndCreateNewAccount)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/LicenseAndCreateNewAccount", ReplyAction="*")]
        global::System.IAsyncResult BeginLicenseAndCreateNewAccount(LicenseAndCreateNewAccountRequest request, global::System.AsyncCallback callback, object asyncState);

        /// <remarks/>
        LicenseAndCreateNewAccountResponse EndLicenseAndCreateNewAccount(global::System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (LoginRequest) of message LoginRequest does not match the default value (Login)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Login", ReplyAction="*")]
        global::System.IAsyncResult BeginLogin(LoginRequest request, global::System.AsyncCallback callback, object asyncState);

        /// <remarks/>
        LoginResponse EndLogin(global::System.IAsyncResult result);

        // CODEGEN: Generating message contract since the wrapper name (GetCompanyIDRequest) of message GetCompanyIDRequest does not match the default value (GetCompanyID)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetCompanyID", ReplyAction="*")]
        global::System.IAsyncResult BeginGetCompanyID(GetCompanyIDRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        GetCompanyIDResponse EndGetCompanyID(global::System.IAsyncResult result);
    }
}
