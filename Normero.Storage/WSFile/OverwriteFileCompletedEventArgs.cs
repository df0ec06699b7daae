namespace Normero.Storage.WSFile
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class OverwriteFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal OverwriteFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public OverwriteFileResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (OverwriteFileResponse)this.results[0];
            }
        }
    }
}
