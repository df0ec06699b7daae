namespace Normero.Storage.WSAlbum
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class UpdateAlbumsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UpdateAlbumsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public UpdateAlbumsResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (UpdateAlbumsResponse)this.results[0];
            }
        }
    }
}
