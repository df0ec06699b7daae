namespace Normero.Storage.WSAlbum
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class SendAlbumShareEmailCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SendAlbumShareEmailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SendAlbumShareEmailResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (SendAlbumShareEmailResponse)this.results[0];
            }
        }
    }
}
