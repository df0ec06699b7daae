/*
 * Album web service client whose HTTP requests close their connection after each call, because
 * keep-alive is turned off.
 */
#region Using Statements
using System;
using System.Net;
#endregion

namespace Normero.Storage.Proxy
{
    public class AlbumProxy : Normero.Storage.WSAlbum.AlbumServiceWse
    {
        public AlbumProxy()
            : base()
        {
        }


        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);
            // Non-HTTP requests are returned unchanged.
            if (request is HttpWebRequest)
                ((HttpWebRequest)request).KeepAlive = false;

            return request;
        }
    }
}
