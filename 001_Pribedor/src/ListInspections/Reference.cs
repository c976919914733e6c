namespace Pribedor.ListInspections {
    
    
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
}
