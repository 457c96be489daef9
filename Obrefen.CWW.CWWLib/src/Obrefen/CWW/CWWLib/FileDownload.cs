using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Sends a stream or a file or HTTP resource to the client as an attachment, choosing content
    /// type by extension and encoding by language.
    /// </summary>
    public class FileDownload : Base
    {
        int streamBlockSize = 8192;
        int timeoutSeconds = 600;

        public FileDownload(GlobalSettings GS)
            : base(GS)
        {
        }

        public int StreamBlockSize
        {
            get { return streamBlockSize; }
            set { streamBlockSize = value; }
        }

        public int TimeoutSeconds
        {
            get { return timeoutSeconds; }
            set { timeoutSeconds = value; }
        }

        public void DownloadStream(HttpResponse httpResponse, Stream stream, string defaultFilename)
        {
            WriteStreamToHttpResponse(httpResponse, stream, defaultFilename, null);
        }

        public void DownloadFile(HttpResponse httpResponse, Uri uri, string defaultFilename)
        {
            // Both file and HTTP sources are read fully into memory before sending; any other scheme
            // gives a null stream and the write step throws.
            Stream stream = GetFileStream(uri);
            WriteStreamToHttpResponse(httpResponse, stream, defaultFilename, uri.LocalPath);
        }

        private String GetContentTypeByFileExtension(string fileExt)
        {
            switch (fileExt.ToUpperInvariant())
            {
                case "CSV": return "application/vnd.ms-excel";
                case "ZIP": return "application/x-zip-compressed";
                case "XLS": return "application/vnd.ms-excel";
                case "MDB": return "application/msaccess";
                case "TXT": return "text/plain";
                case "ODX": return "application/XODAT";
                case "PDF": return "application/octet-stream";
                case "DOC":
                case "DOCX":
                case "RTF": return "Application/msword";
                default: return "application/x-download";
            }
        }

        /// <summary>
        /// UTF-16 by default; English CSV uses windows-1252, Japanese uses Shift-JIS, falling back
        /// to UTF-16 when that code page is unavailable.
        /// </summary>
        private System.Text.Encoding GetEncodingForLanguage(string langID, bool isCsvFile)
        {
            System.Text.Encoding encoding = System.Text.Encoding.Unicode;
            if (isCsvFile && langID == "en")
            {
                encoding = System.Text.Encoding.GetEncoding("windows-1252");
            }
            else if (langID == "ja")
            {
                try
                {
                    encoding = System.Text.Encoding.GetEncoding("shift_jis");
                }
                catch (ArgumentException)
                {
                    encoding = System.Text.Encoding.Unicode;
                }
            }
            return encoding;
        }

        private Stream GetFileStream(Uri uri)
        {
            Stream stream = null;
            if (uri.Scheme == Uri.UriSchemeFile)
            {
                stream = new MemoryStream(File.ReadAllBytes(uri.LocalPath));

            }
            else if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
				// Adds TLS 1.1 through 1.3 to the process-wide protocol set; this affects every
				// later request in the application domain.
				System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri); // throws if cant resolve domain
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
                request.Timeout = timeoutSeconds * 1000; // convert milliseconds
                // GetResponse is called twice here; the second call supplies the body that is
                // actually read.
                var headers = request.GetResponse().Headers;
                // The body is copied as raw bytes.
                using (Stream responseStream = request.GetResponse().GetResponseStream())
                {
                    MemoryStream memStream = new MemoryStream();
                    responseStream.CopyTo(memStream);
                    memStream.Position = 0;
                    stream = memStream;
                }
            }

            return stream;
        }

        private void WriteStreamToHttpResponse(HttpResponse httpResponse, Stream stream, string defaultFilename, string filepath = null)
        {
            // A name without an extension gives an empty string and so the generic download type.
            string extension = Path.GetExtension(defaultFilename).Replace(".", string.Empty);
            bool isCsvFile = extension.Equals("CSV", StringComparison.InvariantCultureIgnoreCase);
            var fileExt = extension.ToUpperInvariant();
            httpResponse.Clear();
            httpResponse.ContentType = GetContentTypeByFileExtension(extension);
            httpResponse.AddHeader("Content-Disposition", string.Format("Attachment; filename={0}", defaultFilename));
            httpResponse.ContentEncoding = GetEncodingForLanguage(LangID, isCsvFile);

            // Office and PDF files from a local path are sent straight from disk; everything else
            // is copied from the stream in StreamBlockSize chunks.
            if (!string.IsNullOrEmpty(filepath) && (fileExt == "PDF" || fileExt == "DOC" || fileExt == "DOCX" || fileExt == "RTF"))
            {
                httpResponse.TransmitFile(filepath);
            }
            else
            {
                if (stream.CanSeek) stream.Seek(0, SeekOrigin.Begin);
                string encodingName = httpResponse.ContentEncoding.EncodingName;
                byte[] byteBuffer = new byte[streamBlockSize];
                int bytesRead = stream.Read(byteBuffer, 0, streamBlockSize);

                while (bytesRead > 0)
                {
                    httpResponse.OutputStream.Write(byteBuffer, 0, bytesRead);
                    bytesRead = stream.Read(byteBuffer, 0, streamBlockSize);
                }

                stream.Close();
                // Closing the output stream ends the body, so nothing can be written after this
                // call.
                httpResponse.OutputStream.Close();
            }

            //Terminates response to client. SEE: http://msdn.microsoft.com/library/ms178093.aspx 
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }


    }

    /// <summary>
    /// A <see cref="System.Collections.Generic.Queue"/> that can be initialized with a fixed size. 
    /// Upon enqueueing an item that would exceed the maximum size it instead dequeues an item.
    /// </summary>
    public class FixedLengthQueue<T> : Queue<T>
    {
        /// <summary>
        /// Maximum length; once reached, each Enqueue drops the oldest item.
        /// </summary>
        private int count;

        /// <summary>
        /// Initializes a new instance of the <see cref="FixedLengthQueue" /> class.
        /// </summary>
        /// <param name="size">Maximum size for the queue.</param>
        public FixedLengthQueue(int size) : base(size) { count = size; }

        /// <summary>
        /// Applies the enqueue operation to a given value, and dequeues if the count is exceeded.
        /// </summary>
        /// <param name="item">Item to enqueue.</param>        /// <returns>Dequeued item. </returns>
        public T Enqueue(T item)
        {
            T ret = default(T);
            if (Count == count) ret = Dequeue();
            base.Enqueue(item);
            return ret;
        }
    }


}
