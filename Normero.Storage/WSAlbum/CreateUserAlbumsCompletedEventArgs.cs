namespace Normero.Storage.WSAlbum
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class CreateUserAlbumsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CreateUserAlbumsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public CreateUserAlbumsResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CreateUserAlbumsResponse)this.results[0];
            }
        }
    }
}
