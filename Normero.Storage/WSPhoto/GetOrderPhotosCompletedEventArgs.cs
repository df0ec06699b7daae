namespace Normero.Storage.WSPhoto
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetOrderPhotosCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetOrderPhotosCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public GetOrderPhotosResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetOrderPhotosResponse)this.results[0];
            }
        }
    }
}
