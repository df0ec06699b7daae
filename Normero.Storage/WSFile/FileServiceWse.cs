namespace Normero.Storage.WSFile
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Proxy of the file service of the storage server: remote files written and read in chunks at
    /// byte offsets.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "FileServiceSoap", Namespace = "http://photolab.example/PhotoServices/Storage")]
    public class FileServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        private SendOrPostCallback CreateFileOperationCompleted;

        private SendOrPostCallback GetFileLengthsOperationCompleted;

        private SendOrPostCallback ReadFileOperationCompleted;

        private SendOrPostCallback WriteFileOperationCompleted;

        private SendOrPostCallback OverwriteFileOperationCompleted;

        public FileServiceWse()
        {
            this.Url = "http://localhost:8731/NormeroServices/Storage/FileService.asmx";
        }

        public event CreateFileCompletedEventHandler CreateFileCompleted;

        public event GetFileLengthsCompletedEventHandler GetFileLengthsCompleted;

        public event ReadFileCompletedEventHandler ReadFileCompleted;

        public event WriteFileCompletedEventHandler WriteFileCompleted;

        public event OverwriteFileCompletedEventHandler OverwriteFileCompleted;

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/CreateFile", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public CreateFileResponse CreateFile(CreateFileRequest request)
        {
            object[] results = this.Invoke("CreateFile", new object[] { request });
            return (CreateFileResponse)results[0];
        }

        public void CreateFileAsync(CreateFileRequest request)
        {
            this.CreateFileAsync(request, null);
        }

        public void CreateFileAsync(CreateFileRequest request, object userState)
        {
            if (this.CreateFileOperationCompleted == null)
            {
                this.CreateFileOperationCompleted = new SendOrPostCallback(this.OnCreateFileOperationCompleted);
            }
            this.InvokeAsync("CreateFile", new object[] { request }, this.CreateFileOperationCompleted, userState);
        }

        private void OnCreateFileOperationCompleted(object arg)
        {
            if (this.CreateFileCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.CreateFileCompleted(this, new CreateFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/GetFileLengths", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetFileLengthsResponse GetFileLengths(GetFileLengthsRequest request)
        {
            object[] results = this.Invoke("GetFileLengths", new object[] { request });
            return (GetFileLengthsResponse)results[0];
        }

        public void GetFileLengthsAsync(GetFileLengthsRequest request)
        {
            this.GetFileLengthsAsync(request, null);
        }

        public void GetFileLengthsAsync(GetFileLengthsRequest request, object userState)
        {
            if (this.GetFileLengthsOperationCompleted == null)
            {
                this.GetFileLengthsOperationCompleted = new SendOrPostCallback(this.OnGetFileLengthsOperationCompleted);
            }
            this.InvokeAsync("GetFileLengths", new object[] { request }, this.GetFileLengthsOperationCompleted, userState);
        }

        private void OnGetFileLengthsOperationCompleted(object arg)
        {
            if (this.GetFileLengthsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetFileLengthsCompleted(this, new GetFileLengthsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/ReadFile", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReadFileResponse ReadFile(ReadFileRequest request)
        {
            object[] results = this.Invoke("ReadFile", new object[] { request });
            return (ReadFileResponse)results[0];
        }

        public void ReadFileAsync(ReadFileRequest request)
        {
            this.ReadFileAsync(request, null);
        }

        public void ReadFileAsync(ReadFileRequest request, object userState)
        {
            if (this.ReadFileOperationCompleted == null)
            {
                this.ReadFileOperationCompleted = new SendOrPostCallback(this.OnReadFileOperationCompleted);
            }
            this.InvokeAsync("ReadFile", new object[] { request }, this.ReadFileOperationCompleted, userState);
        }

        private void OnReadFileOperationCompleted(object arg)
        {
            if (this.ReadFileCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.ReadFileCompleted(this, new ReadFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/WriteFile", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WriteFileResponse WriteFile(WriteFileRequest request)
        {
            object[] results = this.Invoke("WriteFile", new object[] { request });
            return (WriteFileResponse)results[0];
        }

        public void WriteFileAsync(WriteFileRequest request)
        {
            this.WriteFileAsync(request, null);
        }

        public void WriteFileAsync(WriteFileRequest request, object userState)
        {
            if (this.WriteFileOperationCompleted == null)
            {
                this.WriteFileOperationCompleted = new SendOrPostCallback(this.OnWriteFileOperationCompleted);
            }
            this.InvokeAsync("WriteFile", new object[] { request }, this.WriteFileOperationCompleted, userState);
        }

        private void OnWriteFileOperationCompleted(object arg)
        {
            if (this.WriteFileCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.WriteFileCompleted(this, new WriteFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/OverwriteFile", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OverwriteFileResponse OverwriteFile(OverwriteFileRequest request)
        {
            object[] results = this.Invoke("OverwriteFile", new object[] { request });
            return (OverwriteFileResponse)results[0];
        }

        public void OverwriteFileAsync(OverwriteFileRequest request)
        {
            this.OverwriteFileAsync(request, null);
        }

        public void OverwriteFileAsync(OverwriteFileRequest request, object userState)
        {
            if (this.OverwriteFileOperationCompleted == null)
            {
                this.OverwriteFileOperationCompleted = new SendOrPostCallback(this.OnOverwriteFileOperationCompleted);
            }
            this.InvokeAsync("OverwriteFile", new object[] { request }, this.OverwriteFileOperationCompleted, userState);
        }

        private void OnOverwriteFileOperationCompleted(object arg)
        {
            if (this.OverwriteFileCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.OverwriteFileCompleted(this, new OverwriteFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
