namespace Normero.Storage.WSPhoto
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetPhotoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetPhotoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public GetPhotoResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (GetPhotoResponse)this.results[0];
            }
        }
    }
}
