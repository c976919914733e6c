namespace Pribedor.Web3dUserAccounts {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="modEnum.LicenseEditionEnum", Namespace="http://schemas.datacontract.org/2004/07/Cloud3D_Services")]
    public enum modEnumLicenseEditionEnum {
        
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
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="Web3dUserAccounts.IUserAccounts")]
    public interface IUserAccounts {
        
        // CODEGEN: Generating message contract since the wrapper name (CheckAccountExistsRequest) of message CheckAccountExistsRequest does not match the default value (CheckAccountExists)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IUserAccounts/CheckAccountExists", ReplyAction="http://tempuri.org/IUserAccounts/CheckAccountExistsResponse")]
        global::System.IAsyncResult BeginCheckAccountExists(string szEmail, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        modEnumReturnValueEnum EndCheckAccountExists(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (LicenseRequest) of message LicenseRequest does not match the default value (License)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IUserAccounts/License", ReplyAction="http://tempuri.org/IUserAccounts/LicenseResponse")]
        global::System.IAsyncResult BeginLicense(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        IUserAccountsLicenseReturnCondition EndLicense(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (LicenseAndCreateNewAccountRequest) of message LicenseAndCreateNewAccountRequest does not match the default value (LicenseAndCreateNewAccount)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IUserAccounts/LicenseAndCreateNewAccount", ReplyAction="http://tempuri.org/IUserAccounts/LicenseAndCreateNewAccountResponse")]
        global::System.IAsyncResult BeginLicenseAndCreateNewAccount(IUserAccountsCredentials CR, modEnumLicenseEditionEnum Edition, string LicenseString, int LicEncodingVersion, string ProfileDetails, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        IUserAccountsLicenseReturnCondition EndLicenseAndCreateNewAccount(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (LoginRequest) of message LoginRequest does not match the default value (Login)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IUserAccounts/Login", ReplyAction="http://tempuri.org/IUserAccounts/LoginResponse")]
        global::System.IAsyncResult BeginLogin(IUserAccountsCredentials CR, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        modEnumReturnValueEnum EndLogin(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSubAccountsRequest) of message GetSubAccountsRequest does not match the default value (GetSubAccounts)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IUserAccounts/GetSubAccounts", ReplyAction="http://tempuri.org/IUserAccounts/GetSubAccountsResponse")]
        global::System.IAsyncResult BeginGetSubAccounts(IUserAccountsCredentials CR, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        IUserAccountsSubAccountsList EndGetSubAccounts(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (SetSubAccountsRequest) of message SetSubAccountsRequest does not match the default value (SetSubAccounts)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IUserAccounts/SetSubAccounts", ReplyAction="http://tempuri.org/IUserAccounts/SetSubAccountsResponse")]
        global::System.IAsyncResult BeginSetSubAccounts(IUserAccountsCredentials CR, IUserAccountsSubAccountsList SubAccounts, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        modEnumReturnValueEnum EndSetSubAccounts(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCompanyIDRequest) of message GetCompanyIDRequest does not match the default value (GetCompanyID)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IUserAccounts/GetCompanyID", ReplyAction="http://tempuri.org/IUserAccounts/GetCompanyIDResponse")]
        global::System.IAsyncResult BeginGetCompanyID(IUserAccountsCredentials CR, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        string EndGetCompanyID(global::System.IAsyncResult result);
    }
}
