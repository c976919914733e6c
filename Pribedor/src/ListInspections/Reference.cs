/*
 * Declares the client-side WCF contract for a SOAP inspection service: an interface of
 * asynchronous Begin/End operation pairs, a request and response message type for each operation,
 * and completed-event-argument types that expose each operation's result. Each request message
 * wraps a body object whose data members go out in a fixed Order, usually credentials first and
 * then an operation-specific value. Each response body holds one result field: a return condition,
 * an inspections object, a byte array or a long. A call starts with a filled request message
 * passed to a Begin method, and the IAsyncResult it returns goes to the matching End method, which
 * yields the response message. The completed-event-args types keep a results array whose first
 * element is read back through Result, after any recorded error or cancellation has been rethrown.
 * Three data-contract enums carry return codes, record kinds and status values by member name.
 */
namespace Pribedor.ListInspections {
    using CredentialsWS = Pribedor.PribedorListInspections.IUserAccountsCredentials;
    using InspectionsWS = Pribedor.PribedorListInspections.IListInspectionsInspections;
    using InspectionObjectWS = Pribedor.PribedorListInspections.IListInspectionsInspectionObject;
    using ReturnConditionWS = Pribedor.PribedorListInspections.IListInspectionsReturnCondition;
    
    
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
    [global::System.Runtime.Serialization.DataContractAttribute(Name="InspectionRecordType", Namespace="http://tempuri.org/")]
    public enum InspectionRecordType {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Pocket,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Desktop,
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StatusEnum", Namespace="http://tempuri.org/")]
    public enum StatusEnum {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Pending,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Working,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Complete,
        
        /// <remarks/>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Finished,
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="ListInspections.ListInspectionsWSSoap")]
    public interface ListInspectionsWSSoap {
        /// <summary>
        /// With AsyncPattern=true each Begin/End pair forms one service operation. WCF takes the
        /// operation name from the Begin method name with the leading Begin removed, so
        /// BeginGetInspections maps to GetInspections, and BeginBeginUpload loses only its first
        /// Begin and maps to BeginUpload, matching its Action. ReplyAction set to a wildcard
        /// accepts a reply with any action. A caller must pass the IAsyncResult from a Begin method
        /// to that same operation's End method to receive the response message or have a fault
        /// thrown. Endpoint configuration finds this contract by the interface's ConfigurationName.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetInspections", ReplyAction="*")]
        global::System.IAsyncResult BeginGetInspections(GetInspectionsRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        GetInspectionsResponse EndGetInspections(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateInspectionRequest) of message UpdateInspectionRequest does not match the default value (UpdateInspection)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UpdateInspection", ReplyAction="*")]
        global::System.IAsyncResult BeginUpdateInspection(UpdateInspectionRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        UpdateInspectionResponse EndUpdateInspection(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (TransferInitRequest) of message TransferInitRequest does not match the default value (TransferInit)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TransferInit", ReplyAction="*")]
        global::System.IAsyncResult BeginTransferInit(TransferInitRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        TransferInitResponse EndTransferInit(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (BeginUploadRequest) of message BeginUploadRequest does not match the default value (BeginUpload)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/BeginUpload", ReplyAction="*")]
        global::System.IAsyncResult BeginBeginUpload(BeginUploadRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        BeginUploadResponse EndBeginUpload(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (UploadRequest) of message UploadRequest does not match the default value (Upload)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Upload", ReplyAction="*")]
        global::System.IAsyncResult BeginUpload(UploadRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        UploadResponse EndUpload(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (FinishUploadRequest) of message FinishUploadRequest does not match the default value (FinishUpload)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/FinishUpload", ReplyAction="*")]
        global::System.IAsyncResult BeginFinishUpload(FinishUploadRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        FinishUploadResponse EndFinishUpload(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (BeginDownloadRequest) of message BeginDownloadRequest does not match the default value (BeginDownload)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/BeginDownload", ReplyAction="*")]
        global::System.IAsyncResult BeginBeginDownload(BeginDownloadRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        BeginDownloadResponse EndBeginDownload(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (DownloadRequest) of message DownloadRequest does not match the default value (Download)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Download", ReplyAction="*")]
        global::System.IAsyncResult BeginDownload(DownloadRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        DownloadResponse EndDownload(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateInspectionStatusRequest) of message UpdateInspectionStatusRequest does not match the default value (UpdateInspectionStatus)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/UpdateInspectionStatus", ReplyAction="*")]
        global::System.IAsyncResult BeginUpdateInspectionStatus(UpdateInspectionStatusRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        UpdateInspectionStatusResponse EndUpdateInspectionStatus(global::System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (FilesizeRequest) of message FilesizeRequest does not match the default value (Filesize)
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Filesize", ReplyAction="*")]
        global::System.IAsyncResult BeginFilesize(FilesizeRequest request, global::System.AsyncCallback callback, object asyncState);
        
        /// <remarks/>
        FilesizeResponse EndFilesize(global::System.IAsyncResult result);
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInspectionsRequest {
        
        /// <summary>
        /// The message contract is unwrapped, so this field itself becomes the SOAP body element
        /// named GetInspections. The Name and Namespace in the attribute set the element the
        /// service sees; renaming the field in C# does not change the wire format, but changing
        /// Name does.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GetInspections", Namespace="http://tempuri.org/", Order=0)]
        public GetInspectionsRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetInspectionsRequestBody {
        
        /// <summary>
        /// Credentials for listing inspections. With EmitDefaultValue=false a null CR is left out
        /// of the body entirely rather than sent as a nil element, so the service sees an absent
        /// credentials element instead of an empty one.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CredentialsWS CR;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInspectionsResponse {
        
        /// <summary>
        /// Unwrapped response: the GetInspectionsResponse element is read straight into this field,
        /// and EndGetInspections returns it inside the response message. Callers reach the result
        /// through Body, which can itself be null if the reply body does not match.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="GetInspectionsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetInspectionsResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetInspectionsResponseBody {
        
        /// <summary>
        /// Inspections returned by the service. The member is optional because IsRequired defaults
        /// to false, so a reply that omits the element leaves this field null instead of failing
        /// deserialization; check it before use.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public InspectionsWS GetInspectionsResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateInspectionRequest {
        
        /// <summary>
        /// Serialized as the UpdateInspection body element. Its nested body carries both the
        /// credentials and the inspection to write, in that order.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateInspection", Namespace="http://tempuri.org/", Order=0)]
        public UpdateInspectionRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateInspectionRequestBody {
        
        /// <summary>
        /// Order=0 puts the credentials element ahead of the inspection element. The data contract
        /// serializer writes members by ascending Order, so swapping the two Order values would
        /// reverse the element sequence the service receives.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CredentialsWS CR;
        
        /// <summary>
        /// Inspection object to store, written second. When it is null the element is omitted, so
        /// the service receives a body holding only the credentials.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public InspectionObjectWS Inspection;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateInspectionResponse {
        
        /// <summary>
        /// Receives the UpdateInspectionResponse body element, which EndUpdateInspection hands back
        /// to the caller.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateInspectionResponse", Namespace="http://tempuri.org/", Order=0)]
        public UpdateInspectionResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateInspectionResponseBody {
        
        /// <summary>
        /// Return condition reported for the update. It stays null when the reply lacks the
        /// element, so a null here means no result was sent, not a success.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ReturnConditionWS UpdateInspectionResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TransferInitRequest {
        
        /// <summary>
        /// Serialized as the TransferInit body element, which carries the credentials and a
        /// destination string.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="TransferInit", Namespace="http://tempuri.org/", Order=0)]
        public TransferInitRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class TransferInitRequestBody {
        
        /// <summary>
        /// Credentials for setting up the transfer. Order=0 writes them first, and a null value
        /// omits the element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CredentialsWS CR;
        
        /// <summary>
        /// Destination string written after the credentials. EmitDefaultValue=false suppresses only
        /// null, the default for a string, so an empty string still goes out as an empty element
        /// while null sends nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string DestinationURI;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TransferInitResponse {
        
        /// <summary>
        /// Receives the TransferInitResponse element returned by EndTransferInit.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="TransferInitResponse", Namespace="http://tempuri.org/", Order=0)]
        public TransferInitResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class TransferInitResponseBody {
        
        /// <summary>
        /// Return condition of the transfer setup. It is left null if the reply omits the element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ReturnConditionWS TransferInitResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BeginUploadRequest {
        
        /// <summary>
        /// Serialized as the BeginUpload body element. Its body type declares no members, so the
        /// element goes out empty and this call sends neither credentials nor data; any link
        /// between this call and later Upload calls is not visible in the message.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="BeginUpload", Namespace="http://tempuri.org/", Order=0)]
        public BeginUploadRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class BeginUploadRequestBody {
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BeginUploadResponse {
        
        /// <summary>
        /// Receives the BeginUploadResponse element, which EndBeginUpload returns.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="BeginUploadResponse", Namespace="http://tempuri.org/", Order=0)]
        public BeginUploadResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class BeginUploadResponseBody {
        
        /// <summary>
        /// Return condition for starting an upload. A null value means the reply carried no result
        /// element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ReturnConditionWS BeginUploadResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UploadRequest {
        
        /// <summary>
        /// Serialized as the Upload body element, which holds one buffer of data plus its count.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="Upload", Namespace="http://tempuri.org/", Order=0)]
        public UploadRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UploadRequestBody {
        
        /// <summary>
        /// Chunk data, written as base64 text by the data contract serializer. Only a null array
        /// counts as the default and is omitted; an empty array is still written as an empty
        /// element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] bytes;
        
        /// <summary>
        /// Count written after the bytes. It has no EmitDefaultValue setting, so it is written even
        /// when zero. Nothing here ties count to bytes.Length: a 4096-byte buffer holding 1000
        /// valid bytes, sent with count 1000, still carries all 4096 bytes on the wire.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int count;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UploadResponse {
        
        /// <summary>
        /// Receives the UploadResponse element returned by EndUpload.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="UploadResponse", Namespace="http://tempuri.org/", Order=0)]
        public UploadResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UploadResponseBody {
        
        /// <summary>
        /// Return condition for one uploaded chunk. It is null when the reply lacks the element, so
        /// a caller looping over chunks must handle null as well as each ReturnValueEnum-style
        /// outcome it checks.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ReturnConditionWS UploadResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FinishUploadRequest {
        
        /// <summary>
        /// Serialized as the FinishUpload body element. The body type has no members, so the
        /// message itself names no upload and no credentials.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="FinishUpload", Namespace="http://tempuri.org/", Order=0)]
        public FinishUploadRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class FinishUploadRequestBody {
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FinishUploadResponse {
        
        /// <summary>
        /// Receives the FinishUploadResponse element returned by EndFinishUpload.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="FinishUploadResponse", Namespace="http://tempuri.org/", Order=0)]
        public FinishUploadResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class FinishUploadResponseBody {
        
        /// <summary>
        /// Return condition for finishing the upload. It is null when the reply omits it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ReturnConditionWS FinishUploadResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BeginDownloadRequest {
        
        /// <summary>
        /// Serialized as the BeginDownload body element. It has no members, so the request body is
        /// sent empty.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="BeginDownload", Namespace="http://tempuri.org/", Order=0)]
        public BeginDownloadRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class BeginDownloadRequestBody {
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BeginDownloadResponse {
        
        /// <summary>
        /// Receives the BeginDownloadResponse element returned by EndBeginDownload.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="BeginDownloadResponse", Namespace="http://tempuri.org/", Order=0)]
        public BeginDownloadResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class BeginDownloadResponseBody {
        
        /// <summary>
        /// Return condition for starting a download. It is null when absent from the reply.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ReturnConditionWS BeginDownloadResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DownloadRequest {
        
        /// <summary>
        /// Serialized as the Download body element. The body has no members, so a request carries
        /// no offset or length, and the bytes returned by each call depend only on the service
        /// side.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="Download", Namespace="http://tempuri.org/", Order=0)]
        public DownloadRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DownloadRequestBody {
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DownloadResponse {
        
        /// <summary>
        /// Receives the DownloadResponse element returned by EndDownload.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="DownloadResponse", Namespace="http://tempuri.org/", Order=0)]
        public DownloadResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DownloadResponseBody {
        
        /// <summary>
        /// Downloaded bytes, decoded from base64 text. The field is null when the reply omits the
        /// element, so a caller reading chunks must treat null separately from a buffer of data.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] DownloadResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateInspectionStatusRequest {
        
        /// <summary>
        /// Serialized as the UpdateInspectionStatus body element. It carries the same two kinds of
        /// field, in the same order, as the UpdateInspection body.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateInspectionStatus", Namespace="http://tempuri.org/", Order=0)]
        public UpdateInspectionStatusRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateInspectionStatusRequestBody {
        
        /// <summary>
        /// Credentials for the status change. Order=0 writes them first, and a null value omits the
        /// element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CredentialsWS CR;
        
        /// <summary>
        /// Inspection object sent second. When it is null it is left out, and only the credentials
        /// reach the service.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public InspectionObjectWS Inspection;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateInspectionStatusResponse {
        
        /// <summary>
        /// Receives the UpdateInspectionStatusResponse element returned by
        /// EndUpdateInspectionStatus.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateInspectionStatusResponse", Namespace="http://tempuri.org/", Order=0)]
        public UpdateInspectionStatusResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateInspectionStatusResponseBody {
        
        /// <summary>
        /// Return condition for the status change. It is null when the reply lacks the element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ReturnConditionWS UpdateInspectionStatusResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FilesizeRequest {
        
        /// <summary>
        /// Serialized as the Filesize body element, which carries the credentials and a URI string.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="Filesize", Namespace="http://tempuri.org/", Order=0)]
        public FilesizeRequestBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class FilesizeRequestBody {
        
        /// <summary>
        /// Credentials for the size query. Order=0 writes them first, and a null value omits the
        /// element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CredentialsWS CR;
        
        /// <summary>
        /// URI string whose size is requested. It is omitted when null and written as an empty
        /// element when it is an empty string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string URI;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FilesizeResponse {
        
        /// <summary>
        /// Receives the FilesizeResponse element returned by EndFilesize.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="FilesizeResponse", Namespace="http://tempuri.org/", Order=0)]
        public FilesizeResponseBody Body;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class FilesizeResponseBody {
        
        /// <summary>
        /// Size as a 64-bit value. Unlike the reference-typed results, this member has no
        /// EmitDefaultValue setting and cannot be null. A reply that lacks the element leaves it at
        /// 0, which looks the same as a real size of 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long FilesizeResult;
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetInspectionsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Raw outcome of the completed call. Result reads only element 0, so extra elements are
        /// ignored.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The error, cancellation flag and user state go to AsyncCompletedEventArgs, which Result
        /// checks before it touches the results array.
        /// </summary>
        public GetInspectionsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // The array reference is kept as given, with no copy and no length check. A null or
            // empty array fails only later, when Result is read.
            this.results = results;
        }
        
        /// <summary>
        /// Typed view of the first result, cast to the inspections type named by the alias.
        /// </summary>
        public InspectionsWS Result {
            get {
                // AsyncCompletedEventArgs throws a TargetInvocationException wrapping Error when
                // the call failed, and an InvalidOperationException when it was cancelled. Reading
                // Result after a failure therefore throws instead of returning a value.
                this.RaiseExceptionIfNecessary();
                // Casts element 0. A null element gives null, and an element of another reference
                // type throws InvalidCastException.
                return ((InspectionsWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateInspectionCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outcome array for the update call. Only its first slot is used.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Passes the error, cancelled flag and user state to the base type, so callers can test
        /// Error and Cancelled without reading Result.
        /// </summary>
        public UpdateInspectionCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Stores the array as is. An empty array would raise IndexOutOfRangeException only
            // when Result is read.
            this.results = results;
        }
        
        /// <summary>
        /// Return condition of the update, taken from the first result slot.
        /// </summary>
        public ReturnConditionWS Result {
            get {
                // Rethrows the recorded failure, wrapped in TargetInvocationException, or signals
                // cancellation with InvalidOperationException before any cast is attempted.
                this.RaiseExceptionIfNecessary();
                // A null slot gives a null return condition rather than an exception.
                return ((ReturnConditionWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TransferInitCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outcome array for the transfer setup. Result reads slot 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Error, cancellation and user state are kept by the base type for
        /// RaiseExceptionIfNecessary to check.
        /// </summary>
        public TransferInitCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // The array is kept by reference, so later changes to it by the code that built it
            // show through Result.
            this.results = results;
        }
        
        /// <summary>
        /// Return condition for the transfer setup.
        /// </summary>
        public ReturnConditionWS Result {
            get {
                // When Error is set or Cancelled is true, this call throws, so Result never casts
                // data from a failed call.
                this.RaiseExceptionIfNecessary();
                // A null element yields null, and an element of the wrong type throws
                // InvalidCastException.
                return ((ReturnConditionWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BeginUploadCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outcome array for starting an upload.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Hands the error, cancelled flag and user state to AsyncCompletedEventArgs.
        /// </summary>
        public BeginUploadCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // The array is kept without validation.
            this.results = results;
        }
        
        /// <summary>
        /// Return condition from starting an upload.
        /// </summary>
        public ReturnConditionWS Result {
            get {
                // Throws for a failed or cancelled call before the array is read, so a caller
                // checking Error first can avoid the exception.
                this.RaiseExceptionIfNecessary();
                // Cast of slot 0. It is null when the service sent no result.
                return ((ReturnConditionWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UploadCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outcome array for one uploaded chunk.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base type keeps the error, cancellation flag and user state, which Result consults.
        /// </summary>
        public UploadCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps the array exactly as passed.
            this.results = results;
        }
        
        /// <summary>
        /// Return condition for one chunk.
        /// </summary>
        public ReturnConditionWS Result {
            get {
                // Throws TargetInvocationException for an error or InvalidOperationException for a
                // cancellation, instead of returning a value.
                this.RaiseExceptionIfNecessary();
                // A null slot gives null, so a chunk loop should treat null as its own case.
                return ((ReturnConditionWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class FinishUploadCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outcome array for finishing an upload.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The error, cancelled flag and user state are stored by the base type.
        /// </summary>
        public FinishUploadCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps the array by reference, unchecked.
            this.results = results;
        }
        
        /// <summary>
        /// Return condition for finishing the upload.
        /// </summary>
        public ReturnConditionWS Result {
            get {
                // Rethrows a failure or cancellation first, so no result is read from an
                // unsuccessful call.
                this.RaiseExceptionIfNecessary();
                // Cast of slot 0. It is null when no result was returned.
                return ((ReturnConditionWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BeginDownloadCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outcome array for starting a download.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Error, cancellation and user state go to AsyncCompletedEventArgs.
        /// </summary>
        public BeginDownloadCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Stores the array unchecked; a bad array fails only when Result is read.
            this.results = results;
        }
        
        /// <summary>
        /// Return condition for starting a download.
        /// </summary>
        public ReturnConditionWS Result {
            get {
                // Throws for a failed or cancelled call before touching the array.
                this.RaiseExceptionIfNecessary();
                // A null slot yields null, and a mismatched type throws InvalidCastException.
                return ((ReturnConditionWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DownloadCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outcome array for a download call. Slot 0 holds the bytes.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The error, cancelled flag and user state are kept by the base type for Result to check.
        /// </summary>
        public DownloadCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Keeps the array as given, without copying it.
            this.results = results;
        }
        
        /// <summary>
        /// Downloaded bytes, exposed as the array held in slot 0 with no copy made here.
        /// </summary>
        public byte[] Result {
            get {
                // Throws when the download failed or was cancelled, so a caller gets an exception
                // rather than a partial buffer.
                this.RaiseExceptionIfNecessary();
                // A null slot gives a null array, so callers need to handle both an exception and
                // a null result.
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateInspectionStatusCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outcome array for the status change.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Hands the error, cancellation flag and user state to the base type.
        /// </summary>
        public UpdateInspectionStatusCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Stores the array by reference, unchecked.
            this.results = results;
        }
        
        /// <summary>
        /// Return condition for the status change.
        /// </summary>
        public ReturnConditionWS Result {
            get {
                // Raises the recorded error, wrapped in TargetInvocationException, or
                // InvalidOperationException on cancellation, before any cast.
                this.RaiseExceptionIfNecessary();
                // A null slot gives null rather than throwing.
                return ((ReturnConditionWS)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class FilesizeCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Outcome array for the size query. Slot 0 is expected to hold a boxed long.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base type keeps the error, cancelled flag and user state that Result checks first.
        /// </summary>
        public FilesizeCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Stores the array unchecked.
            this.results = results;
        }
        
        /// <summary>
        /// File size as a long. Unlike the reference-typed results, it cannot report a missing
        /// value as null.
        /// </summary>
        public long Result {
            get {
                // Throws for a failed or cancelled call before unboxing, so an error does not
                // surface as a misleading size.
                this.RaiseExceptionIfNecessary();
                // Unboxing requires the exact boxed type. A boxed long works, a null slot throws
                // NullReferenceException, and a boxed int, for example 5, throws
                // InvalidCastException even though 5 fits in a long.
                return ((long)(this.results[0]));
            }
        }
    }
}
