namespace Normero.Storage.WSFile
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class CreateFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal CreateFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public CreateFileResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (CreateFileResponse)this.results[0];
            }
        }
    }
}
