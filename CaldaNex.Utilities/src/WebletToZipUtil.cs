using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Description: Convert .weblet to .zip
    /// Input: .weblet file name
    /// Input: .zip file name (optional)
    /// Output: .zip file
    /// Note: some .weblet in the packet, have header information with the following prefix: "%%" as well as other prefix characters;
    ///       those header information lines need to get skipped for compression. Those TALRIRA headers will be parsed and then
    ///       used for sending the packet.
    /// Refs:
    /// http://csharp.net-informations.com/miscellors/c-sharp-binary-filestream.htm
    /// http://www.codeproject.com/KB/cs/comparebytemultiple.aspx
    /// http://stackoverflow.com/questions/1778903/the-check-over-multichar-notation-sample-syntax-error-c-sharp
    /// http://www.codeproject.com/KB/cs/zipcompression_csharp.aspx
    /// Examples:
    /// Input: DEMO026.weblet  Output: DEMO026.weblet.zip
    /// </summary>
    public class WebletToZipUtil
    {
        #region Const
        const string FILE_EXT_WEBLET = ".weblet";
        const string FILE_EXT_ZIP = ".zip";
        /// <summary>
        /// Each header line at the start of a .weblet begins with these two characters.
        /// </summary>
        const string OBREFEN_HEADER_LINE_PREFIX = "%%";   // ascii: 0x3725, 0x3725
        const string ZIP_FILE_PREFIX = "PK";    
        const byte LF_CHAR_ASCII = 0x0A; // Line Feed (new line), IBM PC doesn't use LF, but use CR+LF
        #endregion Const

        #region Member Var

        /// <summary>
        /// Opened by Convert and closed again by Convert or by the readers when they fail.
        /// </summary>
        FileStream mFileStreamWeblet = null;                // .weblet: Obrefen file
        string mZipFileName = string.Empty;

        private long mFileStreamWebletLength = 0;
        private long mFileStreamWebletPos = 0;

        #endregion Member Var

        #region Properties
        /// <summary>
        /// Header lines from the last Convert call, without their "%%" prefix or LF. The list is
        /// emptied at the start of each call.
        /// </summary>
        public List<string> TALRIRAHeaders { get; private set; }
        #endregion Properties

        #region Methods

        // Constructor
        public WebletToZipUtil()
        {
            ClearTALRIRAHeaders();
        }

        /// <summary>
        /// Convert .weblet to .zip file
        /// </summary>
        /// <param name="theWebletFileName"></param>
        /// <returns></returns>
        public bool Convert(string theWebletFileName, string theZipFileName = "")
        {
            // Headers from an earlier file must not carry over, even when this call fails.
            ClearTALRIRAHeaders();
            if (string.IsNullOrEmpty(theWebletFileName))
                return false;

            // Check .weblet file status:
            if (Path.GetExtension(theWebletFileName).ToLower() != FILE_EXT_WEBLET)
                return false;

            if (!File.Exists(theWebletFileName))
                return false;

            // Create .zip file name:            
            mZipFileName = theZipFileName;
            if (string.IsNullOrEmpty(theZipFileName))
                mZipFileName = theWebletFileName + FILE_EXT_ZIP;

            // A caller-supplied zip name must also end in .zip. The check ignores case.
            if (Path.GetExtension(mZipFileName).ToLower() != FILE_EXT_ZIP)
                return false;

            mFileStreamWeblet = new FileStream(theWebletFileName, FileMode.Open, FileAccess.Read);
            mFileStreamWebletLength = mFileStreamWeblet.Length;
            mFileStreamWebletPos = 0;

            // On a false return the readers have already closed the stream.
            if (!GetObrefenHeaders())
                return false;

            // The result of CreateZipFile is ignored, and the stream it reads is closed inside it.
            CreateZipFile();

            // Close file stream:
            if (mFileStreamWeblet != null)
            {
                mFileStreamWeblet.Close();
                mFileStreamWeblet = null;
            }

            return true;
        }


        #region HELPER Methods
        /// <summary>
        /// Clear TALRIRA Headers List
        /// </summary>
        private void ClearTALRIRAHeaders()
        {
            if (TALRIRAHeaders != null)
                TALRIRAHeaders.Clear();
            else
                TALRIRAHeaders = new List<string>();
        }

        /// <summary>
        /// Get obrefen headers - should be at begining of the .weblet file
        /// </summary>
        private bool GetObrefenHeaders()
        {
            if (mFileStreamWeblet == null)
                return false;

            // Two bytes are read at a time to compare against the "%%" prefix.
            byte[] getAByte = new byte[2];

            // Read a .weblet file
            while (mFileStreamWebletPos < mFileStreamWebletLength)
            {
                // mFileStreamWebletPos is never advanced, so the loop ends only by a break, a
                // failed read or a return. A file made only of header lines runs until a two-byte
                // read comes back short.
                int numberOfBytesRead = mFileStreamWeblet.Read(getAByte, 0, getAByte.Length);
                if (numberOfBytesRead != getAByte.Length)
                {
                    mFileStreamWeblet.Close();
                    mFileStreamWeblet = null;
                    return false;
                }

                string b = System.Text.Encoding.Default.GetString(getAByte);
                // The first two bytes that are not "%%" have already been consumed. CreateZipFile
                // stands in for them by writing "PK".
                if (b == OBREFEN_HEADER_LINE_PREFIX)
                {
                    string strHeaderline = ReadStringUntilLF();
                    if (mFileStreamWeblet == null)
                        return false;
                    // Empty header lines are dropped.
                    if (!string.IsNullOrEmpty(strHeaderline))
                        TALRIRAHeaders.Add(strHeaderline);
                }
                else
                    break;
            }

            return true;
        }

        /// <summary>
        ///  Read String Util LF - LF is excluded from return value
        /// </summary>
        /// <returns></returns>
        private string ReadStringUntilLF()
        {
            if (mFileStreamWeblet == null)
                return String.Empty;

            string result = String.Empty;
            byte[] getAByte = new byte[1];

            while (mFileStreamWebletPos < mFileStreamWebletLength)
            {
                int numberOfBytesRead = mFileStreamWeblet.Read(getAByte, 0, getAByte.Length);
                if (numberOfBytesRead != getAByte.Length)
                {
                    mFileStreamWeblet.Close();
                    mFileStreamWeblet = null;
                    return String.Empty;
                }
                // A CR before the LF is kept in the returned line.
                if (getAByte[0] == LF_CHAR_ASCII)
                    break;

                // Each byte is decoded on its own with the system default code page, so multi-byte
                // characters are not put back together.
                result += System.Text.Encoding.Default.GetString(getAByte);
            }

            return result;
        }


        /// <summary>
        /// Create zip file
        /// </summary>
        /// <returns></returns>
        private bool CreateZipFile()
        {
            // Null here means the header read closed the stream after a failure.
            if (mFileStreamWeblet == null)
                return false;

            // Clean up previously generated zip file
            if (File.Exists(mZipFileName))
                File.Delete(mZipFileName);

            // The old file is deleted first so that a shorter output leaves no leftover bytes from
            // it.
            using (FileStream outputZipFileStream = File.OpenWrite(mZipFileName))
            {
                // First, Write a 'zip' Prefix "PK"                
                outputZipFileStream.WriteByte((byte)ZIP_FILE_PREFIX[0]);
                // These two bytes replace the two consumed by the last prefix check, so the rest
                // of the body is copied straight after them.
                outputZipFileStream.WriteByte((byte)ZIP_FILE_PREFIX[1]);

                // Append header lines and remaining binary data from .weblet to .zip:
                using (BinaryReader br = new BinaryReader(mFileStreamWeblet))
                {
                    // Disposing the BinaryReader also closes mFileStreamWeblet.
                    while (br.BaseStream.Position != br.BaseStream.Length)
                    {
                        outputZipFileStream.WriteByte(br.ReadByte());
                    }
                }
            }

            return true;
        }

        #endregion HELPER Methods

        #endregion Methods
    }
}
