/*
 * Exposes a file stored behind FileAgent, named by a numeric id, as a seekable Stream. Position is
 * kept locally, and each Read or Write makes one agent call at that position, so nothing is
 * buffered and Flush has nothing to do. Length is only what SetLength last set; reads and writes
 * leave it unchanged.
 */
using System;
using System.ComponentModel;
using System.IO;
using Normero.Storage.Agent;

namespace Normero.Storage.IO
{
	/// <summary>
	/// Summary description for RemoteFileStream.
	/// </summary>
	public class RemoteFileStream : Stream
	{
        private long _length = 0;
        private long _position = 0;
        private int _fileId = -1;
        /// <summary>
        /// One agent per stream, created with it and used by every read and write.
        /// </summary>
        private FileAgent _agent = new FileAgent();

        public RemoteFileStream(int fileId)
        {
            _fileId = fileId;
        }

        public int FileId
        {
            get 
            { 
                return _fileId; 
            }
        }

        #region Overrides
        public override void Close()
        {
        }

        /// <summary>
        /// May return fewer bytes than count; both the return value and the advance of Position
        /// follow the size of the array the agent sends back.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            byte[] data = _agent.ReadFile(_fileId, ((int)_position), count);
            Array.Copy(data, 0, buffer, offset, data.LongLength);
            _position += ((long)data.Length);
            return data.Length;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // Copies only the requested slice, because the agent takes a whole array; for example
            // offset 4 and count 10 send buffer[4] through buffer[13] at the current position.
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            _agent.WriteFile(_fileId, data, (int)_position);
            _position += ((long)count);
        }

        public override void Flush()
        {
        }

        /// <summary>
        /// Only moves the local position; bounds are not checked and the agent is not called. An
        /// unknown origin throws InvalidEnumArgumentException.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            switch (origin)
            {
                case SeekOrigin.Begin:
                    _position = offset;
                    break;
                case SeekOrigin.Current:
                    _position += offset;
                    break;
                case SeekOrigin.End:
                    _position = _length - offset;
                    break;
                default:
                    throw new InvalidEnumArgumentException("origin", (int)origin, typeof(SeekOrigin));
            }
            return _position;
        }

        public override void SetLength(long value)
        {
            _length = value;
        }

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return true; }
        }

        public override long Length
        {
            get 
            {
                return _length; 
            }
        }

        public override long Position
        {
            get 
            { 
                return _position; 
            }
            set
            {
                _position = value;
            }
        }

        #endregion
    }
}
