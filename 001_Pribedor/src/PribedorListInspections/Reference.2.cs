namespace Pribedor.PribedorListInspections {
    
    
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

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="PribedorListInspections.IListInspections")]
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
}
