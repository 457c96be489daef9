using System;
using System.Collections.Specialized;
using System.EnterpriseServices;
using System.Text;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{
    #region TalriraFile

	/// <summary>
	/// Summary description for TalriraFile.
	/// </summary>
    public class TalriraFile : ITalriraFile
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TalriraFile()
        {
            // Defaults to COM+ when the configuration cannot be read.
            bool runInComPlus = true;
            try
            {
                // Only I/O, security, access and COM+ registration failures are swallowed here.
                runInComPlus = TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus;
            }
            catch (System.IO.IOException) { }
            catch (System.Security.SecurityException) { }
            catch (System.UnauthorizedAccessException) { }
            catch (RegistrationException) { }

            // This class also implements ITalriraFile, so it can stand in wherever the
            // implementation interface is expected.
            if (runInComPlus) { this.fileObj = new ComPlus.TalriraFile(); }
            else { this.fileObj = new NonComPlus.TalriraFile(); }
        }
        #endregion

        #region Internal Variables

        /// <summary>
        /// Holds the file object.
        /// </summary>
        private ITalriraFile fileObj;

        #endregion

        #region Methods

        /// <summary>
        /// Method is used to Test if the Directory Exists
        /// </summary>
        /// <param name="directoryName">string directoryName</param>
        /// <returns></returns>
        public bool DirectoryExists(string directoryName)
        {
            // All file calls forward unchanged; paths may be local or UNC and are not checked
            // here.
            return fileObj.DirectoryExists(directoryName);
        }

        /// <summary>
        /// Method is used to Create the Directory
        /// </summary>
        /// <param name="directoryName">string directoryName</param>
        public void DirectoryCreate(string directoryName)
        {
            // Exceptions from the implementation reach the caller unchanged.
            fileObj.DirectoryCreate(directoryName);
        }

        /// <summary>
        /// Method is used to Delete the Directory
        /// </summary>
        /// <param name="directoryName">string directoryName</param>
        public void DirectoryDelete(string directoryName)
        {
            fileObj.DirectoryDelete(directoryName);
        }

        /// <summary>
        /// Method is used to get the Directory list of Files
        /// </summary>
        /// <param name="directoryName">string directoryName</param>
        /// <param name="pattern">string pattern</param>
        /// <returns></returns>
        public string[] DirectoryGetFiles(string directoryName, string pattern)
        {
            // The pattern is passed through as given; its wildcard meaning is up to the
            // implementation.
            return fileObj.DirectoryGetFiles(directoryName, pattern);
        }

        /// <summary>
        /// Method is used to Test if File Exists
        /// </summary>
        /// <param name="fullFileName">string fullFileName</param>
        /// <returns></returns>
        public bool FileExists(string fullFileName)
        {
            return fileObj.FileExists(fullFileName);
        }

        /// <summary>
        /// Method is used to Create a File
        /// </summary>
        /// <param name="fullFileName">string fullFileName</param>
        public void FileCreate(string fullFileName)
        {
            fileObj.FileCreate(fullFileName);
        }

        /// <summary>
        /// Method is used to Copy a File
        /// </summary>
        /// <param name="fullFileNameSource">string fullFileNameSource</param>
        /// <param name="fullFileNameDest">string fullFileNameDest</param>
        public void FileCopy(string fullFileNameSource, string fullFileNameDest)
        {
            fileObj.FileCopy(fullFileNameSource, fullFileNameDest);
        }

        /// <summary>
        /// Method is used to Move a File
        /// </summary>
        /// <param name="fullFileNameSource">string fullFileNameSource</param>
        /// <param name="fullFileNameDest">string fullFileNameDest</param>
        public void FileMove(string fullFileNameSource, string fullFileNameDest)
        {
            fileObj.FileMove(fullFileNameSource, fullFileNameDest);
        }

        /// <summary>
        /// Method is used to Delete a File
        /// </summary>
        /// <param name="fullFileName">string fullFileName</param>
        public void FileDelete(string fullFileName)
        {
            fileObj.FileDelete(fullFileName);
        }

        /// <summary>
        /// Method is used to Get the File Name
        /// </summary>
        /// <param name="fullFileName">string fullFileName</param>
        /// <returns></returns>
        public string FileGetName(string fullFileName)
        {
            return fileObj.FileGetName(fullFileName);
        }

        /// <summary>
        /// Method is used to Get the File Path
        /// </summary>
        /// <param name="fullFileName">string fullFileName</param>
        /// <returns></returns>
        public string FileGetPath(string fullFileName)
        {
            return fileObj.FileGetPath(fullFileName);
        }

        /// <summary>
        /// Method is used to Create a Directory if it does not exist
        /// </summary>
        /// <param name="uncDirectory">string uncDirectory</param>
        /// <returns></returns>
        public bool CreateDirectory(string uncDirectory)
        {
            // Unlike DirectoryCreate, this reports the result as a bool instead of returning
            // nothing.
            return fileObj.CreateDirectory(uncDirectory);
        }

        /// <summary>
        /// Method is used to get the Universal Name
        /// </summary>
        /// <param name="localPath">string localPath</param>
        /// <returns></returns>
        public string GetUniversalName(string localPath)
        {
            // Turns a local path into its universal (UNC) form as done by the implementation.
            return fileObj.GetUniversalName(localPath);
        }

        /// <summary>
        /// Method is used to Read an Ini Section
        /// </summary>
        /// <param name="uncFullFileName">string uncFullFileName</param>
        /// <param name="iniSection">string iniSection</param>
        /// <returns></returns>
        public StringCollection ReadIniSection(string uncFullFileName, string iniSection)
        {
            // Returns the section's lines as a StringCollection.
            return fileObj.ReadIniSection(uncFullFileName, iniSection);
        }

        /// <summary>
        /// Method is used to Read File in Multiple Encodings for CSV extension
        /// </summary>
        /// <param name="uncFullFileName">string uncFullFileName</param>
        /// <param name="errorString">out string errorString</param>
        /// <returns></returns>
        public StringCollection ReadRemoteCsvFileWithMultipleEncodings(string uncFullFileName, out string errorString)
        {
            // Failures are reported through errorString, so callers should check it as well as the
            // returned collection.
            return fileObj.ReadRemoteCsvFileWithMultipleEncodings(uncFullFileName, out errorString);
        }

        /// <summary>
        /// Method is used to Read the remote file.
        /// </summary>
        /// <param name="uncFullFileName">string uncFullFileName</param>
        /// <param name="encoding">Encoding encoding</param>
        /// <param name="errorString">out string errorString</param>
        /// <param name="readOneLine">bool readOneLine</param>
        /// <returns></returns>
        public StringCollection ReadRemoteFile(string uncFullFileName, Encoding encoding, out string errorString, bool readOneLine)
        {
            // With readOneLine set, only the first line is read; errors come back through
            // errorString.
            return fileObj.ReadRemoteFile(uncFullFileName, encoding, out errorString, readOneLine);
        }
        #endregion
    }
    #endregion
}
