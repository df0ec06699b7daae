using System;
using System.IO;
using Normero.Storage.Agent;

namespace Normero.Storage.IO
{
    /// <summary>
    /// Opens, creates and overwrites files of the remote file store. Creating or overwriting sends the
    /// first chunk of the local file with the request; the stream returned stands after it, so the
    /// rest is written from there.
    /// </summary>
    public sealed class RemoteFile
    {
        private RemoteFile()
        {
        }

        /// <summary>
        /// A stream over an existing remote file, at its start.
        /// </summary>
        public static RemoteFileStream Open(int fileId)
        {
            return new RemoteFileStream(fileId);
        }

        /// <summary>
        /// Creates a remote file under the given name with the length of the local file. Unless
        /// dataOnly is set, the first chunkSize bytes of the local file go with it.
        /// </summary>
        public static RemoteFileStream Create(string fileName, string name, int chunkSize, bool dataOnly)
        {
            long length = GetLength(fileName);
            byte[] data = dataOnly ? null : ReadChunk(fileName, chunkSize);
            int fileId = FileAgent.Instance.CreateFile(name, length, data);
            return OpenAfter(fileId, length, data);
        }

        /// <summary>
        /// Replaces the remote file's name, length and contents; unless dataOnly is set, the first
        /// chunkSize bytes of the local file are its new start.
        /// </summary>
        public static RemoteFileStream Overwrite(int fileId, string fileName, string name, int chunkSize, bool dataOnly)
        {
            long length = GetLength(fileName);
            byte[] data = dataOnly ? null : ReadChunk(fileName, chunkSize);
            FileAgent.Instance.OverwriteFile(fileId, name, length, data);
            return OpenAfter(fileId, length, data);
        }

        /// <summary>
        /// A data-only command may stand for a file that is not on this machine; its length is 0.
        /// </summary>
        private static long GetLength(string fileName)
        {
            FileInfo fi = new FileInfo(fileName);
            return fi.Exists ? fi.Length : 0;
        }

        private static byte[] ReadChunk(string fileName, int chunkSize)
        {
            using (FileStream source = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] data = new byte[(int)Math.Min(source.Length, (long)chunkSize)];
                source.Read(data, 0, data.Length);
                return data;
            }
        }

        private static RemoteFileStream OpenAfter(int fileId, long length, byte[] data)
        {
            RemoteFileStream stream = new RemoteFileStream(fileId);
            stream.SetLength(length);
            stream.Position = (data == null) ? 0 : data.Length;
            return stream;
        }
    }
}
