using System;
using System.IO;
using System.Linq;

namespace Obrefen.Workplace.JobContentModifier
{
    /// <summary>
    /// A read-only stream over a job: GenerateHeader reads the leading header window of the input
    /// into _inputHeader and leaves the bytes to send in its place in _modifiedHeader; Read hands
    /// out that header first and then the rest of the input unchanged. AfterRead receives a copy
    /// of every block handed out.
    /// </summary>
    public class JobContentModifierBaseStream : Stream
    {
        /// <summary>
        /// Size of the header window read from the start of the job.
        /// </summary>
        protected const int INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE = 10240;

        protected ILogger _logger = new EmtpyLogger();
        protected Stream _inputStream;
        protected byte[] _inputHeader;
        protected byte[] _modifiedHeader;

        private int _headerPosition;
        private long _position;

        /// <summary>
        /// Called with the bytes of each Read, for example to keep a copy of the modified job.
        /// </summary>
        public Action<byte[]> AfterRead { get; set; }

        /// <summary>
        /// Without an override, the header window is passed on as read.
        /// </summary>
        protected virtual void GenerateHeader()
        {
            _inputHeader = new byte[INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE];
            int realByteCount = _inputStream.Read(_inputHeader, 0, INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE);
            _inputHeader = _inputHeader.Take(realByteCount).ToArray();
            _modifiedHeader = _inputHeader;
        }

        protected virtual XCPTHeaderMetaData GetXCPTHeaderMetaDataFromXPIFContentHeader(string initialXPIFContent)
        {
            return new XCPTHeaderMetaData();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = 0;
            if (_modifiedHeader != null && _headerPosition < _modifiedHeader.Length)
            {
                read = Math.Min(count, _modifiedHeader.Length - _headerPosition);
                Array.Copy(_modifiedHeader, _headerPosition, buffer, offset, read);
                _headerPosition += read;
            }
            else if (_inputStream != null)
            {
                read = _inputStream.Read(buffer, offset, count);
            }

            _position += read;
            if (read > 0 && AfterRead != null)
            {
                byte[] block = new byte[read];
                Array.Copy(buffer, offset, block, 0, read);
                AfterRead(block);
            }
            return read;
        }

        /// <summary>
        /// Reads the whole job file into memory, so the file can be renamed or replaced while the
        /// stream is in use.
        /// </summary>
        public static Stream DeserializeJobContentToStream(string jobContentFilePath, int bufferSize)
        {
            var memoryStream = new MemoryStream();
            using (var fileStream = new FileStream(jobContentFilePath, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSize))
            {
                fileStream.CopyTo(memoryStream, bufferSize);
            }
            memoryStream.Position = 0;
            return memoryStream;
        }

        /// <summary>
        /// Writes the stream from its current position into the file, replacing an existing file.
        /// </summary>
        public static void SerializeJobContentStreamToFile(string jobContentFilePath, Stream jobContentStream, int bufferSize)
        {
            using (var fileStream = new FileStream(jobContentFilePath, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize))
            {
                jobContentStream.CopyTo(fileStream, bufferSize);
            }
        }

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }

        public override long Position
        {
            get { return _position; }
            set { throw new NotSupportedException(); }
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Settings for JobContentStream: the job to read and the values to write into its header.
    /// </summary>
    public class JobContentOption
    {
        public Stream InputStream { get; set; }
        public string AccountingId { get; set; }
        public string AccountingUserId { get; set; }
        public string FXAccessTicket { get; set; }
        public string FXJobMode { get; set; }
    }

    /// <summary>
    /// Accounting ids read from a job header.
    /// </summary>
    public class JobAccountingData
    {
        public string AccountId { get; set; }
        public string UserId { get; set; }
        public ILogger logger;
    }

    /// <summary>
    /// What the header of a job holds: its length in bytes, the driver that wrote it and how
    /// accounting data is to be applied.
    /// </summary>
    public class XCPTHeaderMetaData
    {
        public int SourceXPIFHeaderByteArraySize { get; set; }
        public DriverType DriverType { get; set; }
        public bool IsCustomDriverContent { get; set; }
        public JobAccountingApplyMode JobAccountingApplyMode { get; set; }
    }

    /// <summary>
    /// Stands in when the caller gives no logger; drops every entry.
    /// </summary>
    public class EmtpyLogger : ILogger
    {
        public void LogDebug(String format, params object[] args) { }
        public void LogInfo(String format, params object[] args) { }
        public void LogWarning(String format, params object[] args) { }
        public void LogError(String format, params object[] args) { }
        public void LogError(Exception ex, String format, params object[] args) { }
    }

    /// <summary>
    /// Case-insensitive searches over the header text.
    /// </summary>
    public static class StringExtensions
    {
        public static int GetIndexIgnoreCase(this string source, string value)
        {
            return source.IndexOf(value, StringComparison.OrdinalIgnoreCase);
        }

        public static bool ContainsIgnoreCase(this string source, string value)
        {
            return source.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
