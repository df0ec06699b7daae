namespace Normero.Storage.WSPhoto
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetAlbumPhotosCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAlbumPhotosCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public GetAlbumPhotosResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetAlbumPhotosResponse)this.results[0];
            }
        }
    }
}
