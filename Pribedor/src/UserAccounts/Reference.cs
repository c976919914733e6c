/*
 * Holds the message shapes and service contract a SOAP client uses against a user-accounts
 * service. The operations are checking an email account, licensing with or without creating a new
 * account, logging in, and fetching a company identifier. Each operation is a Begin/End pair on
 * the contract interface. The caller fills a request wrapper's Body with parameters and passes it
 * to Begin, then hands the returned IAsyncResult to End to get a response wrapper whose Body holds
 * one result. The CompletedEventArgs classes carry those same single results for event-style
 * completion, taken from an object array.
 */
namespace Pribedor.UserAccounts {
    using CredentialsWS = Pribedor.Web3dUserAccounts.IUserAccountsCredentials;
    using LicenseReturnConditionWS = Pribedor.Web3dUserAccounts.IUserAccountsLicenseReturnCondition;
    
    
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
        /// <summary>
        /// With AsyncPattern=true this attribute sits on the Begin method only and describes the
        /// whole operation. The matching End method must share the name suffix, so renaming one
        /// half alone stops the contract from loading. ReplyAction="*" accepts a reply whatever its
        /// action header. The IAsyncResult returned here must be passed to EndCheckAccountExists,
        /// whose response Body carries a ReturnValueEnum.
        /// </summary>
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
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckAccountExistsRequest {
        
        /// <summary>
        /// IsWrapped=false on the class means no outer wrapper element is written. This single body
        /// member becomes the SOAP body element itself, named CheckAccountExists in the contract
        /// namespace, so Name here decides which operation element the service sees.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="CheckAccountExists", Namespace="http://tempuri.org/", Order=0)]
        public CheckAccountExistsRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CheckAccountExistsRequestBody {
        
        /// <summary>
        /// EmitDefaultValue=false leaves the element out entirely when szEmail is null, so a null
        /// email arrives as a missing element. An empty string is still written as an empty
        /// element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string szEmail;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckAccountExistsResponse {
        
        /// <summary>
        /// On reading, the serializer matches a body element with this name and namespace to fill
        /// Body. Callers of EndCheckAccountExists therefore read the outcome through
        /// response.Body.CheckAccountExistsResult.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="CheckAccountExistsResponse", Namespace="http://tempuri.org/", Order=0)]
        public CheckAccountExistsResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CheckAccountExistsResponseBody {
        
        /// <summary>
        /// No EmitDefaultValue=false here, so the enum is written even at its default. The default
        /// is the first member, OK, so a body built locally reads as OK until the field is set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ReturnValueEnum CheckAccountExistsResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LicenseRequest {
        
        /// <summary>
        /// The request body element is named License even though the class is LicenseRequest.
        /// Because the wrapper is unwrapped, this Name is the operation element on the wire.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="License", Namespace="http://tempuri.org/", Order=0)]
        public LicenseRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LicenseRequestBody {
        
        /// <summary>
        /// Typed as the aliased credentials interface. A null CR is dropped from the message
        /// because of EmitDefaultValue=false, rather than sent as an empty element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CredentialsWS CR;
        
        /// <summary>
        /// Edition is always written, even at its default. For example, a body whose Edition was
        /// never assigned sends OMFocus, the first enum member, not an absent element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public LicenseEditionEnum Edition;
        
        /// <summary>
        /// A null LicenseString is omitted from the message, while an empty string is sent as an
        /// empty element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string LicenseString;
        
        /// <summary>
        /// Written even when zero, so an unset LicEncodingVersion goes out as 0. The Order values 0
        /// to 4 fix the element sequence as CR, Edition, LicenseString, LicEncodingVersion,
        /// ProfileDetails, and changing any Order changes that wire sequence.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int LicEncodingVersion;
        
        /// <summary>
        /// A null ProfileDetails is left out of the message because of EmitDefaultValue=false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ProfileDetails;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LicenseResponse {
        
        /// <summary>
        /// The reply element must be named LicenseResponse in the contract namespace for Body to be
        /// filled when EndLicense reads the message.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="LicenseResponse", Namespace="http://tempuri.org/", Order=0)]
        public LicenseResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LicenseResponseBody {
        
        /// <summary>
        /// Holds the aliased license-return-condition object. If the reply has no such element, the
        /// field stays null, so callers of EndLicense need a null check before reading it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public LicenseReturnConditionWS LicenseResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LicenseAndCreateNewAccountRequest {
        
        /// <summary>
        /// Named LicenseAndCreateNewAccount on the wire. This is the only place where this request
        /// differs in shape from LicenseRequest, since the body below has the same members.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="LicenseAndCreateNewAccount", Namespace="http://tempuri.org/", Order=0)]
        public LicenseAndCreateNewAccountRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LicenseAndCreateNewAccountRequestBody {
        
        /// <summary>
        /// Same five members in the same Order as LicenseRequestBody, but in a separate type. Edits
        /// to one body are not reflected in the other. A null CR is omitted from the message.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CredentialsWS CR;
        
        /// <summary>
        /// Always serialized, so leaving Edition unassigned sends OMFocus, the value of
        /// default(LicenseEditionEnum).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public LicenseEditionEnum Edition;
        
        /// <summary>
        /// Omitted when null, like the matching field in LicenseRequestBody.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string LicenseString;
        
        /// <summary>
        /// Always serialized, so an unset encoding version goes out as 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int LicEncodingVersion;
        
        /// <summary>
        /// Omitted when null. Order=4 keeps it as the last element, after LicEncodingVersion.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ProfileDetails;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LicenseAndCreateNewAccountResponse {
        
        /// <summary>
        /// Body is filled from the LicenseAndCreateNewAccountResponse element. The result sits in
        /// Body.LicenseAndCreateNewAccountResult, not in a LicenseResult field.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="LicenseAndCreateNewAccountResponse", Namespace="http://tempuri.org/", Order=0)]
        public LicenseAndCreateNewAccountResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LicenseAndCreateNewAccountResponseBody {
        
        /// <summary>
        /// Uses the same aliased return-condition type as LicenseResponseBody. It stays null when
        /// the reply omits the element, so read it only after a null check.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public LicenseReturnConditionWS LicenseAndCreateNewAccountResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoginRequest {
        
        /// <summary>
        /// The Login operation element. Its body carries credentials only.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="Login", Namespace="http://tempuri.org/", Order=0)]
        public LoginRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LoginRequestBody {
        
        /// <summary>
        /// The only login parameter. With EmitDefaultValue=false, a null CR sends a Login element
        /// with no children.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CredentialsWS CR;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoginResponse {
        
        /// <summary>
        /// Filled from the LoginResponse element when EndLogin reads the reply.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="LoginResponse", Namespace="http://tempuri.org/", Order=0)]
        public LoginResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LoginResponseBody {
        
        /// <summary>
        /// Always written. Its default of OK means a locally constructed response body reads as OK
        /// before any reply fills it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ReturnValueEnum LoginResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCompanyIDRequest {
        
        /// <summary>
        /// The GetCompanyID operation element. Like Login, its body holds only the credentials.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GetCompanyID", Namespace="http://tempuri.org/", Order=0)]
        public GetCompanyIDRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetCompanyIDRequestBody {
        
        /// <summary>
        /// A null CR is dropped from the message, leaving an empty GetCompanyID element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CredentialsWS CR;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCompanyIDResponse {
        
        /// <summary>
        /// Filled from the GetCompanyIDResponse element when EndGetCompanyID completes.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GetCompanyIDResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetCompanyIDResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetCompanyIDResponseBody {
        
        /// <summary>
        /// A string result. It is null when the reply omits the element. When this body is itself
        /// serialized, a null value is left out rather than written as empty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetCompanyIDResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CheckAccountExistsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the operation's outputs, with the return value at index 0, as read by Result
        /// below.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Error, cancellation flag and caller state go to the base class. The results array is
        /// kept alongside them for Result.
        /// </summary>
        public CheckAccountExistsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps the caller's array reference as given. Later changes to that array show
            // through Result.
            this.results = results;
        }
        
        /// <summary>
        /// Result is the event-style counterpart of
        /// CheckAccountExistsResponse.Body.CheckAccountExistsResult.
        /// </summary>
        public ReturnValueEnum Result {
            get {
                // RaiseExceptionIfNecessary throws InvalidOperationException if the call was
                // cancelled, or TargetInvocationException wrapping Error if it failed. Check
                // Cancelled and Error before touching Result.
                this.RaiseExceptionIfNecessary();
                // Unboxes slot 0 to the enum. A null slot or a value of an unrelated type throws
                // here instead of yielding a default.
                return ((ReturnValueEnum)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenseCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outputs of the License operation. Slot 0 is the return-condition object.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Same construction as the other completed-event classes: base gets the error,
        /// cancellation and state, and this class keeps the results.
        /// </summary>
        public LicenseCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Stores the array reference without copying it.
            this.results = results;
        }
        
        /// <summary>
        /// Matches LicenseResponse.Body.LicenseResult for callers using completion events instead
        /// of End.
        /// </summary>
        public LicenseReturnConditionWS Result {
            get {
                // Throws on cancellation or error before the array is read, so a failed call never
                // reaches the cast.
                this.RaiseExceptionIfNecessary();
                // A reference cast, so a null slot yields null rather than throwing. An object not
                // implementing the interface raises InvalidCastException.
                return ((LicenseReturnConditionWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenseAndCreateNewAccountCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outputs of LicenseAndCreateNewAccount, with the return condition at index 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Base receives error, cancellation and user state. The results array is held for Result.
        /// </summary>
        public LicenseAndCreateNewAccountCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps the given array by reference.
            this.results = results;
        }
        
        /// <summary>
        /// Event-style equivalent of
        /// LicenseAndCreateNewAccountResponse.Body.LicenseAndCreateNewAccountResult.
        /// </summary>
        public LicenseReturnConditionWS Result {
            get {
                // Reading Result after a failed or cancelled call throws here, so inspect Error
                // and Cancelled first.
                this.RaiseExceptionIfNecessary();
                // A null slot passes through as null, so callers still need a null check after a
                // successful call.
                return ((LicenseReturnConditionWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outputs of Login, with the ReturnValueEnum boxed at index 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Same pattern as the other completed-event classes: base state plus the raw results
        /// array.
        /// </summary>
        public LoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Stored as given, not copied.
            this.results = results;
        }
        
        /// <summary>
        /// Event-style counterpart of LoginResponse.Body.LoginResult.
        /// </summary>
        public ReturnValueEnum Result {
            get {
                // Cancellation raises InvalidOperationException and a failed call raises
                // TargetInvocationException wrapping Error, both before any unboxing.
                this.RaiseExceptionIfNecessary();
                // Unboxing a null slot throws, because the enum is a value type.
                return ((ReturnValueEnum)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetCompanyIDCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outputs of GetCompanyID, with the string result at index 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Passes error, cancellation and user state to the base class and keeps the results for
        /// Result.
        /// </summary>
        public GetCompanyIDCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Holds the caller's array by reference.
            this.results = results;
        }
        
        /// <summary>
        /// Matches GetCompanyIDResponse.Body.GetCompanyIDResult for event-based callers.
        /// </summary>
        public string Result {
            get {
                // Throws for a cancelled or failed call, so the string is only returned after
                // success.
                this.RaiseExceptionIfNecessary();
                // A string cast lets a null slot through as null. A non-string value in slot 0
                // throws InvalidCastException.
                return ((string)(this.results[0]));
            }
        }
    }
}
