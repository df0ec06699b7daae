using System;
using System.Collections;

namespace Normero.Storage
{
    /// <summary>
    /// The files one upload or download moves, in the order they are transferred.
    /// </summary>
    public class FileTransferCommandCollection : CollectionBase
    {
        public FileTransferCommandCollection()
        {
        }

        public void Add(FileTransferCommand command)
        {
            List.Add(command);
        }
    }
}
