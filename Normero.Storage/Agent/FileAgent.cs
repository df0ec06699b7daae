/*
 * Wraps the remote file service in one shared agent. Each public method gets a new service proxy
 * through GetFileService and fills a request object from its arguments. It then makes one service
 * call and disposes the proxy when its using block ends. The class keeps no state between calls
 * apart from the shared instance.
 */
using Normero.Platform;
using Normero.Storage.WSFile;

namespace Normero.Storage.Agent
{
    public class FileAgent : AgentBase
    {
        /// <summary>
        /// The static constructor creates this instance once. The public constructor still allows
        /// separate instances.
        /// </summary>
        private static FileAgent _instance;

        public FileAgent()
            : base() { }

        static FileAgent()
        {
            _instance = new FileAgent();
        }

        public static FileAgent Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Casts the proxy from the base class, so a proxy of another type throws
        /// InvalidCastException here. The caller owns the returned proxy and must dispose it.
        /// </summary>
        private FileServiceWse GetFileService()
        {
            return (FileServiceWse)GetProxy();
        }

        public int CreateFile(string name, long length, byte[] data)
        {
            using (FileServiceWse fileService = GetFileService())
            {
                CreateFileRequest request = new CreateFileRequest();
                request.Name = name;
                request.Length = length;
                request.Contents = data;
                CreateFileResponse response = fileService.CreateFile(request);
                // Returns the identifier the service assigned to the new file.
                return response.FileId;
            }
        }

        public long[] GetFileLengths(int[] fileIds)
        {
            // An empty id list returns an empty array without contacting the service. A null list
            // throws NullReferenceException here.
            if (fileIds.Length > 0)
            {
                using (FileServiceWse fileService = GetFileService())
                {
                    GetFileLengthsRequest request = new GetFileLengthsRequest();
                    request.FileIds = fileIds;
                    GetFileLengthsResponse response = fileService.GetFileLengths(request);
                    return response.Lengths;
                }
            }
            else
            {
                return new long[] { };
            }
        }

        public byte[] ReadFile(int fileId, int offset, int count)
        {
            using (FileServiceWse fileService = GetFileService())
            {
                ReadFileRequest request = new ReadFileRequest();
                request.FileId = fileId;
                request.Offset = offset;
                request.Count = count;

                ReadFileResponse response = fileService.ReadFile(request);
                return response.Contents;
            }
        }

        public void OverwriteFile(int fileId, string name, long length, byte[] data)
        {
            using (FileServiceWse fileService = GetFileService())
            {
                OverwriteFileRequest request = new OverwriteFileRequest();
                request.FileId = fileId;
                request.Name = name;
                request.Length = length;
                request.Contents = data;

                fileService.OverwriteFile(request);
            }
        }

        /// <summary>
        /// Writes the data at offset within an existing file. Unlike OverwriteFile, it sends no
        /// name or total length.
        /// </summary>
        public void WriteFile(int fileId, byte[] data, int offset)
        {
            using (FileServiceWse fileService = GetFileService())
            {
                WriteFileRequest request = new WriteFileRequest();
                request.FileId = fileId;
                request.Offset = offset;
                request.Contents = data;
                fileService.WriteFile(request);
            }
        }
    }
}
