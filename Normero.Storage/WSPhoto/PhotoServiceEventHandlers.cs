using System.CodeDom.Compiler;

namespace Normero.Storage.WSPhoto
{
    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void DeletePhotosCompletedEventHandler(object sender, DeletePhotosCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetAlbumPhotosCompletedEventHandler(object sender, GetAlbumPhotosCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetOrderPhotosCompletedEventHandler(object sender, GetOrderPhotosCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetPhotoCompletedEventHandler(object sender, GetPhotoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void UpdatePhotosCompletedEventHandler(object sender, UpdatePhotosCompletedEventArgs e);
}
