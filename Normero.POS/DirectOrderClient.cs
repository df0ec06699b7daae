using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Normero.Platform.Diagnostics;
using thelab = Normero.Lab.Entity;


namespace Normero.POS {
	#region FilePayload class.
	/// <summary>
	/// Marked serializable so it can cross the remoting boundary by value.
	/// </summary>
	[Serializable]
	public class FilePayload
	{
		public string CorrelationValue;
		public byte[] Content;

		public FilePayload( string correlationValue, byte[] content)
		{
			CorrelationValue = correlationValue;
			Content = content;
		}
		
	}
	#endregion
	
	#region DirectOrderClient class.
	public class DirectOrderClient
    {
        /// <summary>
        /// Host name and port are static, so a change affects every client created afterwards on
        /// this process, but not one already built.
        /// </summary>
        static string _hostName = "";
        static int _port = 6171;
        private IDirectOrderServer _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectOrderClient"/> class.
        /// </summary>
        public DirectOrderClient( ) : this( GetDefaultServer( ) ) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectOrderClient"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        public DirectOrderClient( IDirectOrderServer server ) {
            _server = server;
        }
		
        public static string HostName
        {
            set { _hostName = value; }
            get { return _hostName; }
        }
		
        public static int Port
        {
            set { _port = value; }
            get { return _port; }
        }

        private IDirectOrderServer Server
        {
            get { return _server; }
        }

        /// <summary>
        /// Expects the folder to hold "order.tof" and "photos.tof" as data set XML; a missing file
        /// throws from ReadXml before anything is sent.
        /// </summary>
        public string ImportOrder( string path ) {
            // import the order & photos
            string orderFile = System.IO.Path.Combine( path, "order.tof" );
            string photosFile = System.IO.Path.Combine( path, "photos.tof");
        
            thelab.OrderDataSet orderData = new thelab.OrderDataSet( );
            orderData.ReadXml( orderFile );

            thelab.PhotoDataSet photoData = new thelab.PhotoDataSet( );
            photoData.ReadXml( photosFile );


            // Fix up the original file names in the data set to point to the import path
            foreach( thelab.OrderDataSet.OrderRow orderRow in orderData.Order ) {
                // Every imported order is tagged with "CD" as its source location.
                orderRow.SourceLocation = "CD";
            }

            foreach( thelab.PhotoDataSet.PhotoRow photoRow in photoData.Photo ) {
                string originalFilePath = photoRow.LocalFileName;
                // Only the file name part of the stored path is kept and is rebased onto the
                // import folder, so two photos with the same name in different source folders map
                // to the same file.
                photoRow.LocalFileName = Path.Combine( path, Path.GetFileName( photoRow.LocalFileName  ) );

                // Now fix the order
                foreach( thelab.OrderDataSet.OrderLineItemPhotoRow photo in orderData.OrderLineItemPhoto ) {
                    // Line items are matched to photos by the old path without regard to case;
                    // this must run after the photo row is rebased, since it copies the new path
                    // across.
                    if( string.Compare( photo.LocalFileName, originalFilePath, true ) == 0 ) {
                        photo.LocalFileName = photoRow.LocalFileName;
                    }
                }
            }

            return SubmitOrder( orderData, photoData );
        }
        

        public string SubmitOrder( thelab.OrderDataSet orderData, thelab.PhotoDataSet photoData ) {
            // One session spans all file transfers and the final submit; EndSession runs in the
            // finally block whether or not the submit succeeds.
            IDirectOrderServer server = Server;
    
            // Step 1: Obtain a session. A session is basically a connection for the purposes of transfering a shopping cart contents to the 
            // lab.
            InitiateSessionRequest initiateSessionRequest = new InitiateSessionRequest( );
            // The machine name identifies this client to the server when the session is opened.
            initiateSessionRequest.ClientId = Environment.MachineName;
            Log.Trace( "Initiating session..." );
            // The Session Information is the credentials that should be used for each message sent in this session.
            InitiateSessionResponse initiateSessionResponse = server.InitiateSession( initiateSessionRequest );
            string sessionId = initiateSessionResponse.SessionId;
            Log.Trace( "Session '{0}' initiated successfully", sessionId );
    
            // The try starts only after the session exists, so a failed InitiateSession leaves
            // nothing to end.
            try {
                // Step 2: Send any data that must be transmitted. 
                foreach( thelab.PhotoDataSet.PhotoRow photoRow in photoData.Photo ) {
                    Log.Trace( "Opening file '{0}' for transmit", photoRow.LocalFileName );
                    byte[] fileContents;
                    // FileShare.ReadWrite lets the photo be read while another process still has
                    // it open for writing.
                    using( FileStream input = System.IO.File.Open( photoRow.LocalFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) ) {
                        fileContents = new byte[input.Length];
                        // A single Read call is trusted to fill the whole buffer for the file
                        // length.
                        input.Read( fileContents, 0, fileContents.Length );
                        input.Close( );
                    }
                    
                    // Send the file to the server
                    SendFileRequest sfr = new SendFileRequest( );
                    sfr.SessionId = sessionId;
                    sfr.Content = fileContents;
                    Log.Trace( "SendFile[{0}] {1}", sessionId, photoRow.LocalFileName );
                    // When we send the file, the correlation id is not important as the file name is returned
                    // in the response. The server returns a new file name which is relative to the working folder on the
                    // server. The original photo file name is not important on the way back.
                    SendFileResponse sendFileResponse = server.SendFile( sfr ); 
                    // Relocate the file pointers
                    photoRow.Filename = photoRow.LocalFileName;
                    // After this the row's LocalFileName holds the server-relative name and
                    // Filename keeps the local path.
                    photoRow.LocalFileName = sendFileResponse.FileName;
        
                    // fix up any references to this photo object
                    foreach( thelab.OrderDataSet.OrderLineItemPhotoRow photoItem in orderData.OrderLineItemPhoto ) {
                        // Line items are matched by photo key here, unlike the path match used on
                        // import.
                        if( photoItem.idPhoto == photoRow.idPhoto ) {
                            photoItem.LocalFileName = photoRow.LocalFileName;
                        }
                    }
                }

                // Step 3: Send what should be the final request message (though the framework does not enforce that) which provides 
                // everything the server needs to know to process the request.
                SubmitDirectOrderRequest submitRequest = new SubmitDirectOrderRequest( );
                submitRequest.SessionId = sessionId;
                submitRequest.OrderData = orderData;
                submitRequest.PhotoData = photoData;
                using( Log submitLog = Log.TraceBlock( "SubmitDirectOrder[{0}]", sessionId ) ) {
                    SubmitDirectOrderResponse submitResponse = server.SubmitDirectOrder( submitRequest );
                    return submitResponse.Confirmation;
                }
            } finally {
                // Errors from EndSession are logged and swallowed so they never hide the submit
                // result or the exception already in flight.
                try {
                    // Step 4: Tell the server that its done... or at least done with this session.
                    EndSessionRequest esr = new EndSessionRequest( );
                    esr.SessionId = sessionId;
                    server.EndSession( esr );
                }
                catch( Exception ex ) {
                    Log.Exception( ex );
                }
            }
        }
        
        public static ServerStatus GetServerStatus( ) {
            IDirectOrderServer server = GetDefaultServer( );
            return server.GetStatus( );
        }

        /// <summary>
        /// Activator.GetObject only builds a proxy; no network call happens until a method on it is
        /// used, so a bad host fails on the first call.
        /// </summary>
        private static IDirectOrderServer GetDefaultServer( ) {
            RegisterClientChannel( );
            string url = String.Format( "tcp://{0}:{1}/DirectOrderServer", HostName, Port );
            IDirectOrderServer server = (IDirectOrderServer)Activator.GetObject( typeof( IDirectOrderServer ), url );
            return server;
        }

        /// <summary>
        /// Registering a second TCP client channel throws, so an existing one is reused; the false
        /// argument registers it without channel security.
        /// </summary>
        private static void RegisterClientChannel( ) {
            bool bFound = false;
            foreach( IChannel channel in ChannelServices.RegisteredChannels ) {
                if( channel is TcpClientChannel ) {
                    bFound = true;
                    break;
    }
            }

            if( !bFound ) {
                IChannel channel = new TcpClientChannel( );
                ChannelServices.RegisterChannel( channel, false );
            }
         }
    }
	#endregion
	
	#region DirectOrderRequest class.
	/// <summary>
	/// Base message that carries the session id for every call made inside a session.
	/// </summary>
	[Serializable]
	public class DirectOrderRequest
    {
        public string SessionId;
	}
	#endregion
	
	#region DirectOrderResponse class.
	[Serializable]
	public class DirectOrderResponse
    {
	}
	#endregion
	
	#region InitiateSession request/response messages.
	[Serializable]
	public class InitiateSessionRequest
    {
        public string ClientId;
	}
	
	[Serializable]
	public class InitiateSessionResponse
    {
        public string SessionId;
    }
	#endregion
	
	#region EndSession request/response messages.
	[Serializable]
	public class EndSessionRequest
    {
        public string SessionId;
	}
	
	[Serializable]
	public class EndSessionResponse
    {
	}
	#endregion
	
	#region SendFile request/response messages.
	[Serializable]
	public class SendFileRequest : DirectOrderRequest
    {
		public byte[] Content;
	}

	[Serializable]
	public class SendFileResponse : DirectOrderResponse
    {
		public string FileName;
	}
	#endregion
	
	#region SubmitDirectOrder request/response messages.
	[Serializable]
	public class SubmitDirectOrderRequest : DirectOrderRequest
    {
        public thelab.OrderDataSet OrderData;
        public thelab.PhotoDataSet PhotoData;
	}
	
	[Serializable]
	public class SubmitDirectOrderResponse : DirectOrderResponse
    {
		public string Confirmation;
	}
	#endregion

	#region IDirectOrderServer interface.
	public interface IDirectOrderServer
    {
        ServerStatus GetStatus( );
        InitiateSessionResponse InitiateSession( InitiateSessionRequest request );
        SendFileResponse SendFile( SendFileRequest request );
        SubmitDirectOrderResponse SubmitDirectOrder( SubmitDirectOrderRequest request );
        EndSessionResponse EndSession( EndSessionRequest request );
    }
	#endregion Interface IDirectOrderServer


	#region ServerStatus enum.
	/// <summary>
	/// Serializable so the status can be returned across the remoting boundary.
	/// </summary>
	[Serializable]
	public enum ServerStatus { Unavailable, Ready };
	#endregion Enum ServerStatus
}
