using System.CodeDom.Compiler;

namespace Normero.Storage.WSFile
{
    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void CreateFileCompletedEventHandler(object sender, CreateFileCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetFileLengthsCompletedEventHandler(object sender, GetFileLengthsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void OverwriteFileCompletedEventHandler(object sender, OverwriteFileCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void ReadFileCompletedEventHandler(object sender, ReadFileCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void WriteFileCompletedEventHandler(object sender, WriteFileCompletedEventArgs e);
}
