/*
 * Uploads a mail message through the NormeroMail.Mail service and then sends it. Send creates the
 * message first, registers each attachment file, streams each file in fixed-size chunks, and only
 * then sends to the recipients. A progress event fires before every chunk; if its handler returns
 * false, sending stops.
 */
using System;
using System.Collections.Generic;
using SharpLibraryV11.TcpSockets;
using System.Net.Sockets;
using System.Windows.Forms;
using Normero.PhotoFinale.Utility;
using System.IO;
using System.Net;

namespace Normero.PhotoFinale.Base
{
    public class NormeroMailMessage
    {
        protected string _from;
        protected List<string> _to;
        protected string _subject;
        protected string _body;
        /// <summary>
        /// Bytes per uploaded chunk. Zero makes the chunk count in Send divide by zero.
        /// </summary>
        protected int _chunkSize = 32768;
        protected List<string> _attachments = new List<string>();

        public NormeroMailMessage()
        {
        }

        public string From
        {
            get { return _from; }
            set { _from = value; }
        }

        public List<string> To
        {
            get { return _to; }
            set { _to = value; }
        }

        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

        public int ChunkSize
        {
            get { return _chunkSize; }
            set { _chunkSize = value; }
        }

        /// <summary>
        /// There is no setter, so callers add file paths to this list before calling Send.
        /// </summary>
        public List<string> Attachments
        {
            get { return _attachments; }
        }

        /// <summary>
        /// Uses the id from CreateMessage for every AddAttachment call and for SendMessage. Each
        /// AddAttachmentData call takes the attachment id and a zero-based chunk index. A null To
        /// fails at the final step, after all uploads.
        /// </summary>
        public void Send()
        {
            NormeroMail.Mail mail = new Normero.PhotoFinale.Base.NormeroMail.Mail();
            mail.Credentials = new NetworkCredential("webservice", "PASSWORD_PLACEHOLDER", "");

            int messageID = mail.CreateMessage(From, Subject, Body);

            for (int a = 0; a < Attachments.Count; a++)
            {
                FileStream stream = null;

                try
                {                            
                    FileInfo fileInfo = new FileInfo(Attachments[a]);
                    int attachmentID = mail.AddAttachment(messageID, fileInfo.Name, fileInfo.Length);

                    // Always adds one chunk. For example, 70000 bytes at 32768 gives 3 chunks of
                    // 32768, 32768 and 4464 bytes. An exact multiple such as 65536 also gives 3,
                    // and the last read returns 0, so an empty chunk is sent.
                    int noOfChunks = (int)((fileInfo.Length / ChunkSize) + 1);
                    stream = File.OpenRead(fileInfo.FullName);

                    byte[] buffer = new byte[this.ChunkSize];
                    for (int x = 0; x < noOfChunks; x++)
                    {
                        if (SendMailProgress != null)
                        {
                            // The fraction counts only finished files, so it stays the same for
                            // every chunk of one file. A false return skips SendMessage, and the
                            // finally block still closes the stream.
                            bool proceed = SendMailProgress(((float)a / (float)Attachments.Count), fileInfo.Name, a + 1, Attachments.Count);
                            if (!proceed)
                                return;
                        }


                        int actualChunkSize = stream.Read(buffer, 0, this.ChunkSize);
                        if (actualChunkSize == this.ChunkSize)
                        {
                            mail.AddAttachmentData(attachmentID, x, buffer);
                        }
                        else
                        {
                            // A short read is copied into an array of exactly that length, so
                            // trailing bytes left in the buffer from the previous chunk are not
                            // uploaded.
                            byte[] tempBuffer = new byte[actualChunkSize];
                            for (int y = 0; y < actualChunkSize; y++)
                            {
                                tempBuffer[y] = buffer[y];
                            }
                            mail.AddAttachmentData(attachmentID, x, tempBuffer);
                        }
                        

                        
                    }

                    if (SendMailProgress != null)
                    {
                        SendMailProgress(1.0f, fileInfo.Name, a + 1, Attachments.Count);
                    }
                }
                finally
                {
                    if (stream != null) stream.Close();
                }
            }

            mail.SendMessage(messageID, To.ToArray());
        }

        public event SendMailProgressEventHandler SendMailProgress;

        /// <summary>
        /// A return value of false asks Send to stop. The value returned by the per-file completion
        /// call is ignored.
        /// </summary>
        public delegate bool SendMailProgressEventHandler(float percentageComplete, string attachmentName, int attachmentNumber, int attachmentTotal);
        
        
    }
}
