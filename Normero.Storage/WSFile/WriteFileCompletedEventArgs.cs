namespace Normero.Storage.WSFile
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class WriteFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal WriteFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public WriteFileResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (WriteFileResponse)this.results[0];
            }
        }
    }
}
