namespace Normero.Storage.WSPhoto
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "PhotoServiceSoap", Namespace = "http://photolab.example/PhotoServices/Storage")]
    [XmlIncludeAttribute(typeof(ServiceMessage))]
    public class PhotoServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        private SendOrPostCallback GetAlbumPhotosOperationCompleted;

        private SendOrPostCallback GetOrderPhotosOperationCompleted;

        private SendOrPostCallback GetPhotoOperationCompleted;

        private SendOrPostCallback DeletePhotosOperationCompleted;

        private SendOrPostCallback UpdatePhotosOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public PhotoServiceWse()
        {
            this.Url = "http://localhost/NormeroServices/Storage/PhotoService.asmx";
            if (this.IsLocalFileSystemWebService(this.Url))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if (this.IsLocalFileSystemWebService(base.Url)
                    && !this.useDefaultCredentialsSetExplicitly
                    && !this.IsLocalFileSystemWebService(value))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event GetAlbumPhotosCompletedEventHandler GetAlbumPhotosCompleted;

        public event GetOrderPhotosCompletedEventHandler GetOrderPhotosCompleted;

        public event GetPhotoCompletedEventHandler GetPhotoCompleted;

        public event DeletePhotosCompletedEventHandler DeletePhotosCompleted;

        public event UpdatePhotosCompletedEventHandler UpdatePhotosCompleted;

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/GetAlbumPhotos", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetAlbumPhotosResponse GetAlbumPhotos(GetAlbumPhotosRequest request)
        {
            object[] results = this.Invoke("GetAlbumPhotos", new object[] { request });
            return (GetAlbumPhotosResponse)results[0];
        }

        public void GetAlbumPhotosAsync(GetAlbumPhotosRequest request)
        {
            this.GetAlbumPhotosAsync(request, null);
        }

        public void GetAlbumPhotosAsync(GetAlbumPhotosRequest request, object userState)
        {
            if (this.GetAlbumPhotosOperationCompleted == null)
            {
                this.GetAlbumPhotosOperationCompleted = new SendOrPostCallback(this.OnGetAlbumPhotosOperationCompleted);
            }
            this.InvokeAsync("GetAlbumPhotos", new object[] { request }, this.GetAlbumPhotosOperationCompleted, userState);
        }

        private void OnGetAlbumPhotosOperationCompleted(object arg)
        {
            if (this.GetAlbumPhotosCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetAlbumPhotosCompleted(this, new GetAlbumPhotosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/GetOrderPhotos", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetOrderPhotosResponse GetOrderPhotos(GetOrderPhotosRequest request)
        {
            object[] results = this.Invoke("GetOrderPhotos", new object[] { request });
            return (GetOrderPhotosResponse)results[0];
        }

        public void GetOrderPhotosAsync(GetOrderPhotosRequest request)
        {
            this.GetOrderPhotosAsync(request, null);
        }

        public void GetOrderPhotosAsync(GetOrderPhotosRequest request, object userState)
        {
            if (this.GetOrderPhotosOperationCompleted == null)
            {
                this.GetOrderPhotosOperationCompleted = new SendOrPostCallback(this.OnGetOrderPhotosOperationCompleted);
            }
            this.InvokeAsync("GetOrderPhotos", new object[] { request }, this.GetOrderPhotosOperationCompleted, userState);
        }

        private void OnGetOrderPhotosOperationCompleted(object arg)
        {
            if (this.GetOrderPhotosCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetOrderPhotosCompleted(this, new GetOrderPhotosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/GetPhoto", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetPhotoResponse GetPhoto(GetPhotoRequest request)
        {
            object[] results = this.Invoke("GetPhoto", new object[] { request });
            return (GetPhotoResponse)results[0];
        }

        public void GetPhotoAsync(GetPhotoRequest request)
        {
            this.GetPhotoAsync(request, null);
        }

        public void GetPhotoAsync(GetPhotoRequest request, object userState)
        {
            if (this.GetPhotoOperationCompleted == null)
            {
                this.GetPhotoOperationCompleted = new SendOrPostCallback(this.OnGetPhotoOperationCompleted);
            }
            this.InvokeAsync("GetPhoto", new object[] { request }, this.GetPhotoOperationCompleted, userState);
        }

        private void OnGetPhotoOperationCompleted(object arg)
        {
            if (this.GetPhotoCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetPhotoCompleted(this, new GetPhotoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/DeletePhotos", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DeletePhotosResponse DeletePhotos(DeletePhotosRequest request)
        {
            object[] results = this.Invoke("DeletePhotos", new object[] { request });
            return (DeletePhotosResponse)results[0];
        }

        public void DeletePhotosAsync(DeletePhotosRequest request)
        {
            this.DeletePhotosAsync(request, null);
        }

        public void DeletePhotosAsync(DeletePhotosRequest request, object userState)
        {
            if (this.DeletePhotosOperationCompleted == null)
            {
                this.DeletePhotosOperationCompleted = new SendOrPostCallback(this.OnDeletePhotosOperationCompleted);
            }
            this.InvokeAsync("DeletePhotos", new object[] { request }, this.DeletePhotosOperationCompleted, userState);
        }

        private void OnDeletePhotosOperationCompleted(object arg)
        {
            if (this.DeletePhotosCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.DeletePhotosCompleted(this, new DeletePhotosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/UpdatePhotos", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public UpdatePhotosResponse UpdatePhotos(UpdatePhotosRequest request)
        {
            object[] results = this.Invoke("UpdatePhotos", new object[] { request });
            return (UpdatePhotosResponse)results[0];
        }

        public void UpdatePhotosAsync(UpdatePhotosRequest request)
        {
            this.UpdatePhotosAsync(request, null);
        }

        public void UpdatePhotosAsync(UpdatePhotosRequest request, object userState)
        {
            if (this.UpdatePhotosOperationCompleted == null)
            {
                this.UpdatePhotosOperationCompleted = new SendOrPostCallback(this.OnUpdatePhotosOperationCompleted);
            }
            this.InvokeAsync("UpdatePhotos", new object[] { request }, this.UpdatePhotosOperationCompleted, userState);
        }

        private void OnUpdatePhotosOperationCompleted(object arg)
        {
            if (this.UpdatePhotosCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.UpdatePhotosCompleted(this, new UpdatePhotosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (url == null || url == string.Empty)
            {
                return false;
            }
            Uri wsUri = new Uri(url);
            if (wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            return false;
        }
    }
}
