/*
 * Photo web service client that turns off HTTP keep-alive, so each call uses a fresh connection;
 * non-HTTP requests pass through unchanged.
 */
using System;

namespace Normero.Storage.Proxy
{
    public class PhotoProxy : Normero.Storage.WSPhoto.PhotoServiceWse
    {
        public PhotoProxy(): base()
        { 
        }

        protected override System.Net.WebRequest GetWebRequest(System.Uri uri)
        {
            System.Net.WebRequest request = base.GetWebRequest(uri);

            if (request is System.Net.HttpWebRequest)
            {
                ((System.Net.HttpWebRequest)request).KeepAlive = false;                
            }

            return request;
        }
    }
}
