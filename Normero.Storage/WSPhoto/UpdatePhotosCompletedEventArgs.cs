namespace Normero.Storage.WSPhoto
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class UpdatePhotosCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal UpdatePhotosCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public UpdatePhotosResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (UpdatePhotosResponse)this.results[0];
            }
        }
    }
}
