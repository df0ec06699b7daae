namespace Normero.Storage.WSAlbum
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
    /// Proxy of the album service of the storage server: users' web albums and the photos in them.
    /// Data sets travel as XML bytes.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "AlbumServiceSoap", Namespace = "http://photolab.example/PhotoServices/Storage")]
    public class AlbumServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        private SendOrPostCallback GetAlbumsOperationCompleted;

        private SendOrPostCallback GetUserAlbumsOperationCompleted;

        private SendOrPostCallback CreateUserAlbumsOperationCompleted;

        private SendOrPostCallback UpdateAlbumsOperationCompleted;

        private SendOrPostCallback DeleteAlbumsOperationCompleted;

        private SendOrPostCallback SendAlbumShareEmailOperationCompleted;

        public AlbumServiceWse()
        {
            this.Url = "http://localhost:8731/NormeroServices/Storage/AlbumService.asmx";
        }

        public event GetAlbumsCompletedEventHandler GetAlbumsCompleted;

        public event GetUserAlbumsCompletedEventHandler GetUserAlbumsCompleted;

        public event CreateUserAlbumsCompletedEventHandler CreateUserAlbumsCompleted;

        public event UpdateAlbumsCompletedEventHandler UpdateAlbumsCompleted;

        public event DeleteAlbumsCompletedEventHandler DeleteAlbumsCompleted;

        public event SendAlbumShareEmailCompletedEventHandler SendAlbumShareEmailCompleted;

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/GetAlbums", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetAlbumsResponse GetAlbums(GetAlbumsRequest request)
        {
            object[] results = this.Invoke("GetAlbums", new object[] { request });
            return (GetAlbumsResponse)results[0];
        }

        public void GetAlbumsAsync(GetAlbumsRequest request)
        {
            this.GetAlbumsAsync(request, null);
        }

        public void GetAlbumsAsync(GetAlbumsRequest request, object userState)
        {
            if (this.GetAlbumsOperationCompleted == null)
            {
                this.GetAlbumsOperationCompleted = new SendOrPostCallback(this.OnGetAlbumsOperationCompleted);
            }
            this.InvokeAsync("GetAlbums", new object[] { request }, this.GetAlbumsOperationCompleted, userState);
        }

        private void OnGetAlbumsOperationCompleted(object arg)
        {
            if (this.GetAlbumsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetAlbumsCompleted(this, new GetAlbumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/GetUserAlbums", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetUserAlbumsResponse GetUserAlbums(GetUserAlbumsRequest request)
        {
            object[] results = this.Invoke("GetUserAlbums", new object[] { request });
            return (GetUserAlbumsResponse)results[0];
        }

        public void GetUserAlbumsAsync(GetUserAlbumsRequest request)
        {
            this.GetUserAlbumsAsync(request, null);
        }

        public void GetUserAlbumsAsync(GetUserAlbumsRequest request, object userState)
        {
            if (this.GetUserAlbumsOperationCompleted == null)
            {
                this.GetUserAlbumsOperationCompleted = new SendOrPostCallback(this.OnGetUserAlbumsOperationCompleted);
            }
            this.InvokeAsync("GetUserAlbums", new object[] { request }, this.GetUserAlbumsOperationCompleted, userState);
        }

        private void OnGetUserAlbumsOperationCompleted(object arg)
        {
            if (this.GetUserAlbumsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetUserAlbumsCompleted(this, new GetUserAlbumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/CreateUserAlbums", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public CreateUserAlbumsResponse CreateUserAlbums(CreateUserAlbumsRequest request)
        {
            object[] results = this.Invoke("CreateUserAlbums", new object[] { request });
            return (CreateUserAlbumsResponse)results[0];
        }

        public void CreateUserAlbumsAsync(CreateUserAlbumsRequest request)
        {
            this.CreateUserAlbumsAsync(request, null);
        }

        public void CreateUserAlbumsAsync(CreateUserAlbumsRequest request, object userState)
        {
            if (this.CreateUserAlbumsOperationCompleted == null)
            {
                this.CreateUserAlbumsOperationCompleted = new SendOrPostCallback(this.OnCreateUserAlbumsOperationCompleted);
            }
            this.InvokeAsync("CreateUserAlbums", new object[] { request }, this.CreateUserAlbumsOperationCompleted, userState);
        }

        private void OnCreateUserAlbumsOperationCompleted(object arg)
        {
            if (this.CreateUserAlbumsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.CreateUserAlbumsCompleted(this, new CreateUserAlbumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/UpdateAlbums", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public UpdateAlbumsResponse UpdateAlbums(UpdateAlbumsRequest request)
        {
            object[] results = this.Invoke("UpdateAlbums", new object[] { request });
            return (UpdateAlbumsResponse)results[0];
        }

        public void UpdateAlbumsAsync(UpdateAlbumsRequest request)
        {
            this.UpdateAlbumsAsync(request, null);
        }

        public void UpdateAlbumsAsync(UpdateAlbumsRequest request, object userState)
        {
            if (this.UpdateAlbumsOperationCompleted == null)
            {
                this.UpdateAlbumsOperationCompleted = new SendOrPostCallback(this.OnUpdateAlbumsOperationCompleted);
            }
            this.InvokeAsync("UpdateAlbums", new object[] { request }, this.UpdateAlbumsOperationCompleted, userState);
        }

        private void OnUpdateAlbumsOperationCompleted(object arg)
        {
            if (this.UpdateAlbumsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.UpdateAlbumsCompleted(this, new UpdateAlbumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/DeleteAlbums", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void DeleteAlbums(DeleteAlbumsRequest request)
        {
            this.Invoke("DeleteAlbums", new object[] { request });
        }

        public void DeleteAlbumsAsync(DeleteAlbumsRequest request)
        {
            this.DeleteAlbumsAsync(request, null);
        }

        public void DeleteAlbumsAsync(DeleteAlbumsRequest request, object userState)
        {
            if (this.DeleteAlbumsOperationCompleted == null)
            {
                this.DeleteAlbumsOperationCompleted = new SendOrPostCallback(this.OnDeleteAlbumsOperationCompleted);
            }
            this.InvokeAsync("DeleteAlbums", new object[] { request }, this.DeleteAlbumsOperationCompleted, userState);
        }

        private void OnDeleteAlbumsOperationCompleted(object arg)
        {
            if (this.DeleteAlbumsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.DeleteAlbumsCompleted(this, new AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://photolab.example/PhotoServices/Storage/SendAlbumShareEmail", RequestNamespace = "http://photolab.example/PhotoServices/Storage", ResponseNamespace = "http://photolab.example/PhotoServices/Storage", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SendAlbumShareEmailResponse SendAlbumShareEmail(SendAlbumShareEmailRequest request)
        {
            object[] results = this.Invoke("SendAlbumShareEmail", new object[] { request });
            return (SendAlbumShareEmailResponse)results[0];
        }

        public void SendAlbumShareEmailAsync(SendAlbumShareEmailRequest request)
        {
            this.SendAlbumShareEmailAsync(request, null);
        }

        public void SendAlbumShareEmailAsync(SendAlbumShareEmailRequest request, object userState)
        {
            if (this.SendAlbumShareEmailOperationCompleted == null)
            {
                this.SendAlbumShareEmailOperationCompleted = new SendOrPostCallback(this.OnSendAlbumShareEmailOperationCompleted);
            }
            this.InvokeAsync("SendAlbumShareEmail", new object[] { request }, this.SendAlbumShareEmailOperationCompleted, userState);
        }

        private void OnSendAlbumShareEmailOperationCompleted(object arg)
        {
            if (this.SendAlbumShareEmailCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.SendAlbumShareEmailCompleted(this, new SendAlbumShareEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
