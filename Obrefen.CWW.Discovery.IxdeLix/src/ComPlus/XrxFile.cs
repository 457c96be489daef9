using System.EnterpriseServices;
using System.IO;
using System.Collections.Specialized;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using System.Text;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    /// Provides XRX abilities to use resources on the network.
    /// Ability to manipulate files and directories (or folders).
    /// </summary>
    public class TalriraFile : System.EnterpriseServices.ServicedComponent, ITalriraFile
    {
        /// <summary>
        /// Every file operation is forwarded to this inner object. Paths are usually UNC paths, so
        /// access depends on the identity the COM+ application runs as.
        /// </summary>
        private NonComPlus.TalriraFile fileObj = new NonComPlus.TalriraFile();

        public TalriraFile()
        {
        }

        // DIRECTORY methods

        public bool DirectoryExists(string directoryName)
        {
            return fileObj.DirectoryExists(directoryName);
        }

        public void DirectoryCreate(string directoryName)
        {
            fileObj.DirectoryCreate(directoryName);
        }

        public void DirectoryDelete(string directoryName)
        {
            fileObj.DirectoryDelete(directoryName);
        }

        public string[] DirectoryGetFiles(string directoryName, string pattern)
        {
            return fileObj.DirectoryGetFiles(directoryName, pattern);
        }

        // FILE methods

        public bool FileExists(string fullFileName)
        {
            return fileObj.FileExists(fullFileName);
        }

        public void FileCreate(string fullFileName)
        {
            fileObj.FileCreate(fullFileName);
        }

        /// <summary>
        /// The interface says an existing destination is not overwritten.
        /// </summary>
        public void FileCopy(string fullFileNameSource, string fullFileNameDest)
        {
            fileObj.FileCopy(fullFileNameSource, fullFileNameDest);
        }

        public void FileMove(string fullFileNameSource, string fullFileNameDest)
        {
            fileObj.FileMove(fullFileNameSource, fullFileNameDest);
        }

        public void FileDelete(string fullFileName)
        {
            fileObj.FileDelete(fullFileName);
        }

        public string FileGetName(string fullFileName)
        {
            return fileObj.FileGetName(fullFileName);
        }

        public string FileGetPath(string fullFileName)
        {
            return fileObj.FileGetPath(fullFileName);
        }

        // MISC methods

        public bool CreateDirectory(string uncDirectory)
        {
            return fileObj.CreateDirectory(uncDirectory);
        }

        public string GetUniversalName(string localPath)
        {
            return fileObj.GetUniversalName(localPath);
        }

        public StringCollection ReadIniSection(string uncFullFileName, string iniSection)
        {
            return fileObj.ReadIniSection(uncFullFileName, iniSection);
        }

        /// <summary>
        /// Failures come back through errorString rather than as exceptions, so callers must check
        /// it as well as the returned collection.
        /// </summary>
        public StringCollection ReadRemoteCsvFileWithMultipleEncodings(string uncFullFileName, out string errorString)
        {
            return fileObj.ReadRemoteCsvFileWithMultipleEncodings(uncFullFileName, out errorString);
        }

        /// <summary>
        /// When readOneLine is true, only the first line is expected in the result.
        /// </summary>
        public StringCollection ReadRemoteFile(string uncFullFileName, Encoding encoding, out string errorString, bool readOneLine)
        {
            return fileObj.ReadRemoteFile(uncFullFileName, encoding, out errorString, readOneLine);
        }
    }
}
