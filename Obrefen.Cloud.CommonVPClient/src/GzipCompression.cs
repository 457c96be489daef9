using System.IO;
using System.IO.Compression;

namespace Obrefen.Cloud.CommonVPClient
{
    public class GzipCompression
    {
        private const int BufferSize = 4096;

        /// <summary>
        /// Reads the input from its current position to the end. Nothing is caught, so a read or
        /// write failure reaches the caller.
        /// </summary>
        public void TryToCompress(Stream inputStream, Stream outputStream)
        {
            //We need to use leaveOpen:true so the output stream is not disposed together with the gzip stream
            using (var gzipStream = new GZipStream(outputStream, CompressionMode.Compress, leaveOpen: true))
            {
                int bytesRead;
                var buffer = new byte[BufferSize];

                while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    gzipStream.Write(buffer, 0, bytesRead);
                }
                // Closing the gzip stream writes the gzip footer, so the output is only complete
                // after this block ends. The output stream stays open and is not rewound.
                gzipStream.Flush();
                gzipStream.Close();
            }
        }
    }
}
