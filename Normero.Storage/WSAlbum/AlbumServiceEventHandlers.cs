using System.CodeDom.Compiler;
using System.ComponentModel;
using Normero.Storage.WSPhoto;

namespace Normero.Storage.WSAlbum
{
    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void CreateUserAlbumsCompletedEventHandler(object sender, CreateUserAlbumsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void DeleteAlbumsCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void DeletePhotosCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetAlbumPhotosCompletedEventHandler(object sender, GetAlbumPhotosCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetAlbumsCompletedEventHandler(object sender, GetAlbumsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetPhotoCompletedEventHandler(object sender, GetPhotoCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void GetUserAlbumsCompletedEventHandler(object sender, GetUserAlbumsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void SendAlbumShareEmailCompletedEventHandler(object sender, SendAlbumShareEmailCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void UpdateAlbumsCompletedEventHandler(object sender, UpdateAlbumsCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.42")]
    public delegate void UpdatePhotosCompletedEventHandler(object sender, UpdatePhotosCompletedEventArgs e);
}
