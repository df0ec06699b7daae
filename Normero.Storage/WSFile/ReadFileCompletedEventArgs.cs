namespace Normero.Storage.WSFile
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class ReadFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal ReadFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ReadFileResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (ReadFileResponse)this.results[0];
            }
        }
    }
}
