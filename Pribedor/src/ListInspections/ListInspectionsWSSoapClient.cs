namespace Pribedor.ListInspections {
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Threading;
    using CredentialsWS = Pribedor.PribedorListInspections.IUserAccountsCredentials;
    using InspectionsWS = Pribedor.PribedorListInspections.IListInspectionsInspections;
    using InspectionObjectWS = Pribedor.PribedorListInspections.IListInspectionsInspectionObject;
    using ReturnConditionWS = Pribedor.PribedorListInspections.IListInspectionsReturnCondition;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ListInspectionsWSSoapClient : System.ServiceModel.ClientBase<ListInspectionsWSSoap>, ListInspectionsWSSoap {
        
        private BeginOperationDelegate onBeginGetInspectionsDelegate;
        
        private EndOperationDelegate onEndGetInspectionsDelegate;
        
        private SendOrPostCallback onGetInspectionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateInspectionDelegate;
        
        private EndOperationDelegate onEndUpdateInspectionDelegate;
        
        private SendOrPostCallback onUpdateInspectionCompletedDelegate;
        
        private BeginOperationDelegate onBeginTransferInitDelegate;
        
        private EndOperationDelegate onEndTransferInitDelegate;
        
        private SendOrPostCallback onTransferInitCompletedDelegate;
        
        private BeginOperationDelegate onBeginBeginUploadDelegate;
        
        private EndOperationDelegate onEndBeginUploadDelegate;
        
        private SendOrPostCallback onBeginUploadCompletedDelegate;
        
        private BeginOperationDelegate onBeginUploadDelegate;
        
        private EndOperationDelegate onEndUploadDelegate;
        
        private SendOrPostCallback onUploadCompletedDelegate;
        
        private BeginOperationDelegate onBeginFinishUploadDelegate;
        
        private EndOperationDelegate onEndFinishUploadDelegate;
        
        private SendOrPostCallback onFinishUploadCompletedDelegate;
        
        private BeginOperationDelegate onBeginBeginDownloadDelegate;
        
        private EndOperationDelegate onEndBeginDownloadDelegate;
        
        private SendOrPostCallback onBeginDownloadCompletedDelegate;
        
        private BeginOperationDelegate onBeginDownloadDelegate;
        
        private EndOperationDelegate onEndDownloadDelegate;
        
        private SendOrPostCallback onDownloadCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateInspectionStatusDelegate;
        
        private EndOperationDelegate onEndUpdateInspectionStatusDelegate;
        
        private SendOrPostCallback onUpdateInspectionStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginFilesizeDelegate;
        
        private EndOperationDelegate onEndFilesizeDelegate;
        
        private SendOrPostCallback onFilesizeCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private SendOrPostCallback onCloseCompletedDelegate;
        
        public ListInspectionsWSSoapClient() : 
                base(ListInspectionsWSSoapClient.GetDefaultBinding(), ListInspectionsWSSoapClient.GetDefaultEndpointAddress()) {
        }
        
        public ListInspectionsWSSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(ListInspectionsWSSoapClient.GetBindingForEndpoint(endpointConfiguration), ListInspectionsWSSoapClient.GetEndpointAddress(endpointConfiguration)) {
        }
        
        public ListInspectionsWSSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ListInspectionsWSSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public ListInspectionsWSSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ListInspectionsWSSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        public ListInspectionsWSSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetInspectionsCompletedEventArgs> GetInspectionsCompleted;
        
        public event System.EventHandler<UpdateInspectionCompletedEventArgs> UpdateInspectionCompleted;
        
        public event System.EventHandler<TransferInitCompletedEventArgs> TransferInitCompleted;
        
        public event System.EventHandler<BeginUploadCompletedEventArgs> BeginUploadCompleted;
        
        public event System.EventHandler<UploadCompletedEventArgs> UploadCompleted;
        
        public event System.EventHandler<FinishUploadCompletedEventArgs> FinishUploadCompleted;
        
        public event System.EventHandler<BeginDownloadCompletedEventArgs> BeginDownloadCompleted;
        
        public event System.EventHandler<DownloadCompletedEventArgs> DownloadCompleted;
        
        public event System.EventHandler<UpdateInspectionStatusCompletedEventArgs> UpdateInspectionStatusCompleted;
        
        public event System.EventHandler<FilesizeCompletedEventArgs> FilesizeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginGetInspections(GetInspectionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInspections(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetInspections(CredentialsWS CR, System.AsyncCallback callback, object asyncState) {
            GetInspectionsRequest inValue = new GetInspectionsRequest();
            inValue.Body = new GetInspectionsRequestBody();
            inValue.Body.CR = CR;
            return ((ListInspectionsWSSoap)(this)).BeginGetInspections(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInspectionsResponse ListInspectionsWSSoap.EndGetInspections(System.IAsyncResult result) {
            return base.Channel.EndGetInspections(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private InspectionsWS EndGetInspections(System.IAsyncResult result) {
            GetInspectionsResponse retVal = ((ListInspectionsWSSoap)(this)).EndGetInspections(result);
            return retVal.Body.GetInspectionsResult;
        }
        
        private System.IAsyncResult OnBeginGetInspections(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CredentialsWS CR = ((CredentialsWS)(inValues[0]));
            return this.BeginGetInspections(CR, callback, asyncState);
        }
        
        private object[] OnEndGetInspections(System.IAsyncResult result) {
            InspectionsWS retVal = this.EndGetInspections(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInspectionsCompleted(object state) {
            if ((this.GetInspectionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetInspectionsCompleted(this, new GetInspectionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInspectionsAsync(CredentialsWS CR) {
            this.GetInspectionsAsync(CR, null);
        }
        
        public void GetInspectionsAsync(CredentialsWS CR, object userState) {
            if ((this.onBeginGetInspectionsDelegate == null)) {
                this.onBeginGetInspectionsDelegate = new BeginOperationDelegate(this.OnBeginGetInspections);
            }
            if ((this.onEndGetInspectionsDelegate == null)) {
                this.onEndGetInspectionsDelegate = new EndOperationDelegate(this.OnEndGetInspections);
            }
            if ((this.onGetInspectionsCompletedDelegate == null)) {
                this.onGetInspectionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInspectionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetInspectionsDelegate, new object[] {
                        CR}, this.onEndGetInspectionsDelegate, this.onGetInspectionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginUpdateInspection(UpdateInspectionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInspection(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateInspection(CredentialsWS CR, InspectionObjectWS Inspection, System.AsyncCallback callback, object asyncState) {
            UpdateInspectionRequest inValue = new UpdateInspectionRequest();
            inValue.Body = new UpdateInspectionRequestBody();
            inValue.Body.CR = CR;
            inValue.Body.Inspection = Inspection;
            return ((ListInspectionsWSSoap)(this)).BeginUpdateInspection(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateInspectionResponse ListInspectionsWSSoap.EndUpdateInspection(System.IAsyncResult result) {
            return base.Channel.EndUpdateInspection(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ReturnConditionWS EndUpdateInspection(System.IAsyncResult result) {
            UpdateInspectionResponse retVal = ((ListInspectionsWSSoap)(this)).EndUpdateInspection(result);
            return retVal.Body.UpdateInspectionResult;
        }
        
        private System.IAsyncResult OnBeginUpdateInspection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CredentialsWS CR = ((CredentialsWS)(inValues[0]));
            InspectionObjectWS Inspection = ((InspectionObjectWS)(inValues[1]));
            return this.BeginUpdateInspection(CR, Inspection, callback, asyncState);
        }
        
        private object[] OnEndUpdateInspection(System.IAsyncResult result) {
            ReturnConditionWS retVal = this.EndUpdateInspection(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateInspectionCompleted(object state) {
            if ((this.UpdateInspectionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateInspectionCompleted(this, new UpdateInspectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateInspectionAsync(CredentialsWS CR, InspectionObjectWS Inspection) {
            this.UpdateInspectionAsync(CR, Inspection, null);
        }
        
        public void UpdateInspectionAsync(CredentialsWS CR, InspectionObjectWS Inspection, object userState) {
            if ((this.onBeginUpdateInspectionDelegate == null)) {
                this.onBeginUpdateInspectionDelegate = new BeginOperationDelegate(this.OnBeginUpdateInspection);
            }
            if ((this.onEndUpdateInspectionDelegate == null)) {
                this.onEndUpdateInspectionDelegate = new EndOperationDelegate(this.OnEndUpdateInspection);
            }
            if ((this.onUpdateInspectionCompletedDelegate == null)) {
                this.onUpdateInspectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateInspectionCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateInspectionDelegate, new object[] {
                        CR,
                        Inspection}, this.onEndUpdateInspectionDelegate, this.onUpdateInspectionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginTransferInit(TransferInitRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTransferInit(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginTransferInit(CredentialsWS CR, string DestinationURI, System.AsyncCallback callback, object asyncState) {
            TransferInitRequest inValue = new TransferInitRequest();
            inValue.Body = new TransferInitRequestBody();
            inValue.Body.CR = CR;
            inValue.Body.DestinationURI = DestinationURI;
            return ((ListInspectionsWSSoap)(this)).BeginTransferInit(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransferInitResponse ListInspectionsWSSoap.EndTransferInit(System.IAsyncResult result) {
            return base.Channel.EndTransferInit(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ReturnConditionWS EndTransferInit(System.IAsyncResult result) {
            TransferInitResponse retVal = ((ListInspectionsWSSoap)(this)).EndTransferInit(result);
            return retVal.Body.TransferInitResult;
        }
        
        private System.IAsyncResult OnBeginTransferInit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CredentialsWS CR = ((CredentialsWS)(inValues[0]));
            string DestinationURI = ((string)(inValues[1]));
            return this.BeginTransferInit(CR, DestinationURI, callback, asyncState);
        }
        
        private object[] OnEndTransferInit(System.IAsyncResult result) {
            ReturnConditionWS retVal = this.EndTransferInit(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTransferInitCompleted(object state) {
            if ((this.TransferInitCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TransferInitCompleted(this, new TransferInitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TransferInitAsync(CredentialsWS CR, string DestinationURI) {
            this.TransferInitAsync(CR, DestinationURI, null);
        }
        
        public void TransferInitAsync(CredentialsWS CR, string DestinationURI, object userState) {
            if ((this.onBeginTransferInitDelegate == null)) {
                this.onBeginTransferInitDelegate = new BeginOperationDelegate(this.OnBeginTransferInit);
            }
            if ((this.onEndTransferInitDelegate == null)) {
                this.onEndTransferInitDelegate = new EndOperationDelegate(this.OnEndTransferInit);
            }
            if ((this.onTransferInitCompletedDelegate == null)) {
                this.onTransferInitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTransferInitCompleted);
            }
            base.InvokeAsync(this.onBeginTransferInitDelegate, new object[] {
                        CR,
                        DestinationURI}, this.onEndTransferInitDelegate, this.onTransferInitCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginBeginUpload(BeginUploadRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginUpload(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginBeginUpload(System.AsyncCallback callback, object asyncState) {
            BeginUploadRequest inValue = new BeginUploadRequest();
            inValue.Body = new BeginUploadRequestBody();
            return ((ListInspectionsWSSoap)(this)).BeginBeginUpload(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BeginUploadResponse ListInspectionsWSSoap.EndBeginUpload(System.IAsyncResult result) {
            return base.Channel.EndBeginUpload(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ReturnConditionWS EndBeginUpload(System.IAsyncResult result) {
            BeginUploadResponse retVal = ((ListInspectionsWSSoap)(this)).EndBeginUpload(result);
            return retVal.Body.BeginUploadResult;
        }
        
        private System.IAsyncResult OnBeginBeginUpload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginBeginUpload(callback, asyncState);
        }
        
        private object[] OnEndBeginUpload(System.IAsyncResult result) {
            ReturnConditionWS retVal = this.EndBeginUpload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBeginUploadCompleted(object state) {
            if ((this.BeginUploadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BeginUploadCompleted(this, new BeginUploadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void BeginUploadAsync() {
            this.BeginUploadAsync(null);
        }
        
        public void BeginUploadAsync(object userState) {
            if ((this.onBeginBeginUploadDelegate == null)) {
                this.onBeginBeginUploadDelegate = new BeginOperationDelegate(this.OnBeginBeginUpload);
            }
            if ((this.onEndBeginUploadDelegate == null)) {
                this.onEndBeginUploadDelegate = new EndOperationDelegate(this.OnEndBeginUpload);
            }
            if ((this.onBeginUploadCompletedDelegate == null)) {
                this.onBeginUploadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginUploadCompleted);
            }
            base.InvokeAsync(this.onBeginBeginUploadDelegate, null, this.onEndBeginUploadDelegate, this.onBeginUploadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginUpload(UploadRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpload(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpload(byte[] bytes, int count, System.AsyncCallback callback, object asyncState) {
            UploadRequest inValue = new UploadRequest();
            inValue.Body = new UploadRequestBody();
            inValue.Body.bytes = bytes;
            inValue.Body.count = count;
            return ((ListInspectionsWSSoap)(this)).BeginUpload(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResponse ListInspectionsWSSoap.EndUpload(System.IAsyncResult result) {
            return base.Channel.EndUpload(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ReturnConditionWS EndUpload(System.IAsyncResult result) {
            UploadResponse retVal = ((ListInspectionsWSSoap)(this)).EndUpload(result);
            return retVal.Body.UploadResult;
        }
        
        private System.IAsyncResult OnBeginUpload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] bytes = ((byte[])(inValues[0]));
            int count = ((int)(inValues[1]));
            return this.BeginUpload(bytes, count, callback, asyncState);
        }
        
        private object[] OnEndUpload(System.IAsyncResult result) {
            ReturnConditionWS retVal = this.EndUpload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadCompleted(object state) {
            if ((this.UploadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UploadCompleted(this, new UploadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadAsync(byte[] bytes, int count) {
            this.UploadAsync(bytes, count, null);
        }
        
        public void UploadAsync(byte[] bytes, int count, object userState) {
            if ((this.onBeginUploadDelegate == null)) {
                this.onBeginUploadDelegate = new BeginOperationDelegate(this.OnBeginUpload);
            }
            if ((this.onEndUploadDelegate == null)) {
                this.onEndUploadDelegate = new EndOperationDelegate(this.OnEndUpload);
            }
            if ((this.onUploadCompletedDelegate == null)) {
                this.onUploadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadCompleted);
            }
            base.InvokeAsync(this.onBeginUploadDelegate, new object[] {
                        bytes,
                        count}, this.onEndUploadDelegate, this.onUploadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginFinishUpload(FinishUploadRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFinishUpload(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginFinishUpload(System.AsyncCallback callback, object asyncState) {
            FinishUploadRequest inValue = new FinishUploadRequest();
            inValue.Body = new FinishUploadRequestBody();
            return ((ListInspectionsWSSoap)(this)).BeginFinishUpload(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FinishUploadResponse ListInspectionsWSSoap.EndFinishUpload(System.IAsyncResult result) {
            return base.Channel.EndFinishUpload(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ReturnConditionWS EndFinishUpload(System.IAsyncResult result) {
            FinishUploadResponse retVal = ((ListInspectionsWSSoap)(this)).EndFinishUpload(result);
            return retVal.Body.FinishUploadResult;
        }
        
        private System.IAsyncResult OnBeginFinishUpload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginFinishUpload(callback, asyncState);
        }
        
        private object[] OnEndFinishUpload(System.IAsyncResult result) {
            ReturnConditionWS retVal = this.EndFinishUpload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFinishUploadCompleted(object state) {
            if ((this.FinishUploadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FinishUploadCompleted(this, new FinishUploadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FinishUploadAsync() {
            this.FinishUploadAsync(null);
        }
        
        public void FinishUploadAsync(object userState) {
            if ((this.onBeginFinishUploadDelegate == null)) {
                this.onBeginFinishUploadDelegate = new BeginOperationDelegate(this.OnBeginFinishUpload);
            }
            if ((this.onEndFinishUploadDelegate == null)) {
                this.onEndFinishUploadDelegate = new EndOperationDelegate(this.OnEndFinishUpload);
            }
            if ((this.onFinishUploadCompletedDelegate == null)) {
                this.onFinishUploadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFinishUploadCompleted);
            }
            base.InvokeAsync(this.onBeginFinishUploadDelegate, null, this.onEndFinishUploadDelegate, this.onFinishUploadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginBeginDownload(BeginDownloadRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginDownload(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginBeginDownload(System.AsyncCallback callback, object asyncState) {
            BeginDownloadRequest inValue = new BeginDownloadRequest();
            inValue.Body = new BeginDownloadRequestBody();
            return ((ListInspectionsWSSoap)(this)).BeginBeginDownload(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BeginDownloadResponse ListInspectionsWSSoap.EndBeginDownload(System.IAsyncResult result) {
            return base.Channel.EndBeginDownload(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ReturnConditionWS EndBeginDownload(System.IAsyncResult result) {
            BeginDownloadResponse retVal = ((ListInspectionsWSSoap)(this)).EndBeginDownload(result);
            return retVal.Body.BeginDownloadResult;
        }
        
        private System.IAsyncResult OnBeginBeginDownload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginBeginDownload(callback, asyncState);
        }
        
        private object[] OnEndBeginDownload(System.IAsyncResult result) {
            ReturnConditionWS retVal = this.EndBeginDownload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBeginDownloadCompleted(object state) {
            if ((this.BeginDownloadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BeginDownloadCompleted(this, new BeginDownloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void BeginDownloadAsync() {
            this.BeginDownloadAsync(null);
        }
        
        public void BeginDownloadAsync(object userState) {
            if ((this.onBeginBeginDownloadDelegate == null)) {
                this.onBeginBeginDownloadDelegate = new BeginOperationDelegate(this.OnBeginBeginDownload);
            }
            if ((this.onEndBeginDownloadDelegate == null)) {
                this.onEndBeginDownloadDelegate = new EndOperationDelegate(this.OnEndBeginDownload);
            }
            if ((this.onBeginDownloadCompletedDelegate == null)) {
                this.onBeginDownloadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginDownloadCompleted);
            }
            base.InvokeAsync(this.onBeginBeginDownloadDelegate, null, this.onEndBeginDownloadDelegate, this.onBeginDownloadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginDownload(DownloadRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownload(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDownload(System.AsyncCallback callback, object asyncState) {
            DownloadRequest inValue = new DownloadRequest();
            inValue.Body = new DownloadRequestBody();
            return ((ListInspectionsWSSoap)(this)).BeginDownload(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadResponse ListInspectionsWSSoap.EndDownload(System.IAsyncResult result) {
            return base.Channel.EndDownload(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private byte[] EndDownload(System.IAsyncResult result) {
            DownloadResponse retVal = ((ListInspectionsWSSoap)(this)).EndDownload(result);
            return retVal.Body.DownloadResult;
        }
        
        private System.IAsyncResult OnBeginDownload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginDownload(callback, asyncState);
        }
        
        private object[] OnEndDownload(System.IAsyncResult result) {
            byte[] retVal = this.EndDownload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadCompleted(object state) {
            if ((this.DownloadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DownloadCompleted(this, new DownloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadAsync() {
            this.DownloadAsync(null);
        }
        
        public void DownloadAsync(object userState) {
            if ((this.onBeginDownloadDelegate == null)) {
                this.onBeginDownloadDelegate = new BeginOperationDelegate(this.OnBeginDownload);
            }
            if ((this.onEndDownloadDelegate == null)) {
                this.onEndDownloadDelegate = new EndOperationDelegate(this.OnEndDownload);
            }
            if ((this.onDownloadCompletedDelegate == null)) {
                this.onDownloadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadDelegate, null, this.onEndDownloadDelegate, this.onDownloadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginUpdateInspectionStatus(UpdateInspectionStatusRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInspectionStatus(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateInspectionStatus(CredentialsWS CR, InspectionObjectWS Inspection, System.AsyncCallback callback, object asyncState) {
            UpdateInspectionStatusRequest inValue = new UpdateInspectionStatusRequest();
            inValue.Body = new UpdateInspectionStatusRequestBody();
            inValue.Body.CR = CR;
            inValue.Body.Inspection = Inspection;
            return ((ListInspectionsWSSoap)(this)).BeginUpdateInspectionStatus(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateInspectionStatusResponse ListInspectionsWSSoap.EndUpdateInspectionStatus(System.IAsyncResult result) {
            return base.Channel.EndUpdateInspectionStatus(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ReturnConditionWS EndUpdateInspectionStatus(System.IAsyncResult result) {
            UpdateInspectionStatusResponse retVal = ((ListInspectionsWSSoap)(this)).EndUpdateInspectionStatus(result);
            return retVal.Body.UpdateInspectionStatusResult;
        }
        
        private System.IAsyncResult OnBeginUpdateInspectionStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CredentialsWS CR = ((CredentialsWS)(inValues[0]));
            InspectionObjectWS Inspection = ((InspectionObjectWS)(inValues[1]));
            return this.BeginUpdateInspectionStatus(CR, Inspection, callback, asyncState);
        }
        
        private object[] OnEndUpdateInspectionStatus(System.IAsyncResult result) {
            ReturnConditionWS retVal = this.EndUpdateInspectionStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateInspectionStatusCompleted(object state) {
            if ((this.UpdateInspectionStatusCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateInspectionStatusCompleted(this, new UpdateInspectionStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateInspectionStatusAsync(CredentialsWS CR, InspectionObjectWS Inspection) {
            this.UpdateInspectionStatusAsync(CR, Inspection, null);
        }
        
        public void UpdateInspectionStatusAsync(CredentialsWS CR, InspectionObjectWS Inspection, object userState) {
            if ((this.onBeginUpdateInspectionStatusDelegate == null)) {
                this.onBeginUpdateInspectionStatusDelegate = new BeginOperationDelegate(this.OnBeginUpdateInspectionStatus);
            }
            if ((this.onEndUpdateInspectionStatusDelegate == null)) {
                this.onEndUpdateInspectionStatusDelegate = new EndOperationDelegate(this.OnEndUpdateInspectionStatus);
            }
            if ((this.onUpdateInspectionStatusCompletedDelegate == null)) {
                this.onUpdateInspectionStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateInspectionStatusCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateInspectionStatusDelegate, new object[] {
                        CR,
                        Inspection}, this.onEndUpdateInspectionStatusDelegate, this.onUpdateInspectionStatusCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ListInspectionsWSSoap.BeginFilesize(FilesizeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFilesize(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginFilesize(CredentialsWS CR, string URI, System.AsyncCallback callback, object asyncState) {
            FilesizeRequest inValue = new FilesizeRequest();
            inValue.Body = new FilesizeRequestBody();
            inValue.Body.CR = CR;
            inValue.Body.URI = URI;
            return ((ListInspectionsWSSoap)(this)).BeginFilesize(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FilesizeResponse ListInspectionsWSSoap.EndFilesize(System.IAsyncResult result) {
            return base.Channel.EndFilesize(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private long EndFilesize(System.IAsyncResult result) {
            FilesizeResponse retVal = ((ListInspectionsWSSoap)(this)).EndFilesize(result);
            return retVal.Body.FilesizeResult;
        }
        
        private System.IAsyncResult OnBeginFilesize(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CredentialsWS CR = ((CredentialsWS)(inValues[0]));
            string URI = ((string)(inValues[1]));
            return this.BeginFilesize(CR, URI, callback, asyncState);
        }
        
        private object[] OnEndFilesize(System.IAsyncResult result) {
            long retVal = this.EndFilesize(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFilesizeCompleted(object state) {
            if ((this.FilesizeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FilesizeCompleted(this, new FilesizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FilesizeAsync(CredentialsWS CR, string URI) {
            this.FilesizeAsync(CR, URI, null);
        }
        
        public void FilesizeAsync(CredentialsWS CR, string URI, object userState) {
            if ((this.onBeginFilesizeDelegate == null)) {
                this.onBeginFilesizeDelegate = new BeginOperationDelegate(this.OnBeginFilesize);
            }
            if ((this.onEndFilesizeDelegate == null)) {
                this.onEndFilesizeDelegate = new EndOperationDelegate(this.OnEndFilesize);
            }
            if ((this.onFilesizeCompletedDelegate == null)) {
                this.onFilesizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFilesizeCompleted);
            }
            base.InvokeAsync(this.onBeginFilesizeDelegate, new object[] {
                        CR,
                        URI}, this.onEndFilesizeDelegate, this.onFilesizeCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override ListInspectionsWSSoap CreateChannel() {
            return new ListInspectionsWSSoapClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ListInspectionsWSSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = int.MaxValue;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ListInspectionsWSSoap)) {
                return new System.ServiceModel.EndpointAddress("http://services.example/ListInspectionsWS.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return ListInspectionsWSSoapClient.GetBindingForEndpoint(EndpointConfiguration.ListInspectionsWSSoap);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return ListInspectionsWSSoapClient.GetEndpointAddress(EndpointConfiguration.ListInspectionsWSSoap);
        }
        
        private class ListInspectionsWSSoapClientChannel : ChannelBase<ListInspectionsWSSoap>, ListInspectionsWSSoap {
            
            public ListInspectionsWSSoapClientChannel(System.ServiceModel.ClientBase<ListInspectionsWSSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetInspections(GetInspectionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("GetInspections", _args, callback, asyncState);
            }
            
            public GetInspectionsResponse EndGetInspections(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((GetInspectionsResponse)(base.EndInvoke("GetInspections", _args, result)));
            }
            
            public System.IAsyncResult BeginUpdateInspection(UpdateInspectionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("UpdateInspection", _args, callback, asyncState);
            }
            
            public UpdateInspectionResponse EndUpdateInspection(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((UpdateInspectionResponse)(base.EndInvoke("UpdateInspection", _args, result)));
            }
            
            public System.IAsyncResult BeginTransferInit(TransferInitRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("TransferInit", _args, callback, asyncState);
            }
            
            public TransferInitResponse EndTransferInit(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((TransferInitResponse)(base.EndInvoke("TransferInit", _args, result)));
            }
            
            public System.IAsyncResult BeginBeginUpload(BeginUploadRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("BeginUpload", _args, callback, asyncState);
            }
            
            public BeginUploadResponse EndBeginUpload(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((BeginUploadResponse)(base.EndInvoke("BeginUpload", _args, result)));
            }
            
            public System.IAsyncResult BeginUpload(UploadRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("Upload", _args, callback, asyncState);
            }
            
            public UploadResponse EndUpload(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((UploadResponse)(base.EndInvoke("Upload", _args, result)));
            }
            
            public System.IAsyncResult BeginFinishUpload(FinishUploadRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("FinishUpload", _args, callback, asyncState);
            }
            
            public FinishUploadResponse EndFinishUpload(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((FinishUploadResponse)(base.EndInvoke("FinishUpload", _args, result)));
            }
            
            public System.IAsyncResult BeginBeginDownload(BeginDownloadRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("BeginDownload", _args, callback, asyncState);
            }
            
            public BeginDownloadResponse EndBeginDownload(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((BeginDownloadResponse)(base.EndInvoke("BeginDownload", _args, result)));
            }
            
            public System.IAsyncResult BeginDownload(DownloadRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("Download", _args, callback, asyncState);
            }
            
            public DownloadResponse EndDownload(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((DownloadResponse)(base.EndInvoke("Download", _args, result)));
            }
            
            public System.IAsyncResult BeginUpdateInspectionStatus(UpdateInspectionStatusRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("UpdateInspectionStatus", _args, callback, asyncState);
            }
            
            public UpdateInspectionStatusResponse EndUpdateInspectionStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((UpdateInspectionStatusResponse)(base.EndInvoke("UpdateInspectionStatus", _args, result)));
            }
            
            public System.IAsyncResult BeginFilesize(FilesizeRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                return base.BeginInvoke("Filesize", _args, callback, asyncState);
            }
            
            public FilesizeResponse EndFilesize(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((FilesizeResponse)(base.EndInvoke("Filesize", _args, result)));
            }
        }
        
        public enum EndpointConfiguration {
            
            ListInspectionsWSSoap,
        }
    }
}
