using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Obrefen.CWW.Discovery.IxdeLix.SecurityProvider;
using System.Management;
using System.ServiceProcess;
using System.DirectoryServices;
namespace Obrefen.CWW.Discovery.IxdeLix.NonComPlus
{
    /// <summary>
    /// Wrapper for File access related operations.
    /// </summary>
    public class TalriraFile : ITalriraFile
    {
        #region Constants
        public const int MAX_FILELINECHARCOUNT = 512;
        private const int UNIVERSAL_NAME_INFO_LEVEL = 1;
        private const int ERROR_MORE_DATA = 234;
        private const int NOERROR = 0;
        #endregion

        #region Win32API Methods
        [DllImport("mpr.dll")]
        [return: MarshalAs(UnmanagedType.U4)]
        static extern int WNetGetUniversalName(string lpLocalPath, [MarshalAs(UnmanagedType.U4)] int dwInfoLevel, IntPtr lpBuffer, [MarshalAs(UnmanagedType.U4)] ref int lpBufferSize);
        #endregion

        #region Constructors		

        public TalriraFile()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Whether exists or not
        /// </summary>
        /// <param name="directoryName"></param>
        /// <returns></returns>
        public bool DirectoryExists(string directoryName)
        {
            return Directory.Exists(directoryName);
        }

        /// <summary>
        /// Create a directory
        /// </summary>
        /// <param name="directoryName"></param>
        public void DirectoryCreate(string directoryName)
        {
            Directory.CreateDirectory(directoryName);
        }

        /// <summary>
        /// Delete a directory
        /// </summary>
        /// <param name="directoryName"></param>
        public void DirectoryDelete(string directoryName)
        {
            Directory.Delete(directoryName);
        }

        /// <summary>
        /// Get the file list in the remote directory
        /// </summary>
        /// <param name="directoryName"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public string[] DirectoryGetFiles(string directoryName, string pattern)
        {
            return Directory.GetFiles(directoryName, pattern);
        }

        /// <summary>
        /// Whether a file exists or not
        /// </summary>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        public bool FileExists(string fullFileName)
        {
            return File.Exists(fullFileName);
        }

        /// <summary>
        /// Create a file in the remote directory
        /// </summary>
        /// <param name="fullFileName"></param> 
        public void FileCreate(string fullFileName)
        {
            File.Create(fullFileName).Dispose();
        }

        /// <summary>
        /// Copy file(s) from local to remote directory
        /// </summary>
        /// <param name="fullFileNameSource"></param>
        /// <param name="fullFileNameDest"></param>
        public void FileCopy(string fullFileNameSource, string fullFileNameDest)
        {
            File.Copy(fullFileNameSource, fullFileNameDest);
        }

        /// <summary>
        /// Move from local to remote directory
        /// </summary>
        /// <param name="fullFileNameSource"></param>
        /// <param name="fullFileNameDest"></param>
        public void FileMove(string fullFileNameSource, string fullFileNameDest)
        {
            File.Move(fullFileNameSource, fullFileNameDest);
        }

        /// <summary>
        /// Delete a file
        /// </summary>
        /// <param name="fullFileName"></param>
        public void FileDelete(string fullFileName)
        {
            File.Delete(fullFileName);
        }

        /// <summary>
        /// Get the file name from the path (file name not includes the path info)
        /// </summary>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        public string FileGetName(string fullFileName)
        {
            FileInfo fileInfo = new FileInfo(fullFileName);
            return fileInfo.Name;
        }

        /// <summary>
        /// Get the path from a file (path with the file name removed)
        /// </summary>
        /// <param name="fullFileName"></param>
        /// <returns></returns>
        public string FileGetPath(string fullFileName)
        {
            FileInfo fileInfo = new FileInfo(fullFileName);
            return fileInfo.DirectoryName;
        }

        /// <summary>
        /// Create directories if not present
        /// </summary>
        /// <param name="uncDirectory"></param>
        /// <returns></returns>
        public bool CreateDirectory(string uncDirectory)
        {
            bool bStatus = false;
            if (uncDirectory != null)
            {
                //Add a unique ID to the new directory.
                //This will allow for concurrency and a audit trail.
                string guid = Guid.NewGuid().ToString();

                // A fresh GUID folder name is appended so concurrent checks never touch the same
                // folder, e.g. "\\srv\share" becomes "\\srv\share\<guid>".
                if (!(uncDirectory.EndsWith("\\")))
                {
                    uncDirectory += "\\" + guid;
                }
                else
                {
                    uncDirectory += guid;
                }

                DirectoryInfo dirInfo = null;
                try
                {
                    // Creating and then deleting a folder probes write and delete rights on the
                    // target; true means both worked. A null path returns false without logging.
                    dirInfo = new DirectoryInfo(uncDirectory);
                    dirInfo.Create();
                    dirInfo.Delete();
                    bStatus = true;
                }
                catch (System.NotSupportedException ex)
                {
                    new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
                }
                catch (System.Security.SecurityException ex)
                {
                    new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
                }
                catch (System.ArgumentException ex)
                {
                    new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
                }
                catch (System.InvalidOperationException ex)
                {
                    new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
                }
                catch (System.IO.IOException ex)
                {
                    new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
                }
            }
            return bStatus;
        }

        /// <summary>
        /// Read All Matched Valid Entries in INI Section
        /// Return null if section does not exist
        /// If entry matches section, return all valid entries until valid entry is 0 length
        /// Ignore white spaces, Ignore Lines with chars other than numbers and alphabets, Ignore lines with  tab chars
        /// </summary>
        /// <param name="uncFullFileName"></param>
        /// <param name="iniSection"></param>
        /// <returns></returns>
        public StringCollection ReadIniSection(string uncFullFileName, string iniSection)
        {
            StringCollection strColSrvEntries = new StringCollection();

            FileInfo fileInfo = new FileInfo(uncFullFileName);
            if (fileInfo.Exists)
            {
                //Convert Ini Section to upper case
                iniSection = iniSection.ToUpper();
                // The reader uses the default encoding detection of StreamReader, unlike
                // ReadRemoteFile.
                using (StreamReader file = new StreamReader((fileInfo.FullName)))
                {
                    // "[]" means "before any section", so lines above the first header never match
                    // a named section.
                    string currSection = "[]";
                    string srvEntry = null;

                    //Read Next line from File
                    while ((srvEntry = SecurityCommon.GetFileContentLineByLine(file, MAX_FILELINECHARCOUNT)) != null)
                    {
                        // The helper ends each line with '\n', which would hide a section header.
                        srvEntry = srvEntry.TrimEnd('\n');
                        bool isSectionHeader = srvEntry.StartsWith("[") && srvEntry.EndsWith("]");

                        //start of new section does not match with current section?
                        if (isSectionHeader && (srvEntry != currSection))
                        {
                            //remember New Section
                            currSection = srvEntry.ToUpper();
                        }

                        //Add Valid Entries to Collection
                        if (currSection == ("[" + iniSection + "]") && !isSectionHeader)
                        {
                            strColSrvEntries.Add(srvEntry);
                        }
                    }//end while no more valid entries for section
                }// Close StreamReader, dispose file
            }
            else
            {
                // A missing file throws instead of returning an empty collection.
                throw new System.Exception("INI file is missing.");
            }
            return strColSrvEntries;
        }


        private Encoding FindEncoding(string fileName)
        {
            Encoding encoding = null;
            try
            {
                //Read first 4 bytes of file as BOM check
                byte[] buffer = new byte[4];
                Int32 nBytes = 0;
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // Only the first 4 bytes are read as a byte order mark; a file shorter than that
                // leaves the rest of the buffer as zeros.
                nBytes = fileStream.Read(buffer, 0, 4);
                // UTF-8 BOM is EF BB BF.
                if ((buffer[0] == 0xEF) && (buffer[1] == 0xBB) && (buffer[2] == 0xBF))
                {
                    encoding = Encoding.UTF8;
                }
                else if ((buffer[0] == 0xFE) && (buffer[1] == 0xFF))
                {
                    //UTF-16BE encoding
                    //0xFE 0xFF
                    encoding = Encoding.BigEndianUnicode;
                }
                else
                    if ((buffer[0] == 0xFF) && (buffer[1] == 0xFE))
                    //UTF-16LE encoding
                    //0xFF 0xFE
                    {
                    encoding = Encoding.Unicode;

                }
                else
                        if (((buffer[0] == 0x00) && (buffer[1] == 0x00) && (buffer[2] == 0xFE) && (buffer[3] == 0xFF)) ||
                        ((buffer[0] == 0xFF) && (buffer[1] == 0xFE) && (buffer[2] == 0x00) && (buffer[3] == 0x00)))
                        //UTF-32BE and UTF-32LE encoding
                        //0x00 0x00 0xFE 0xFF
                        //0xFF 0xFE 0x00 0x00
                        {
                    encoding = Encoding.UTF32;

                }
                else
                            if ((buffer[0] == 0x2B) && (buffer[1] == 0x2F) && (buffer[2] == 0x76) ||
                            ((buffer[0] == 0x28) && (buffer[1] == 0x2F) && (buffer[2] == 0x76)))
                            //UTF-7 encoding
                            //0x2B 0x2F 0x76
                            {
                    encoding = Encoding.UTF7;
                }
                fileStream.Close();
            }
            catch (System.IO.FileNotFoundException ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.NotSupportedException ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.IO.PathTooLongException ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.Security.SecurityException ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.ArgumentException ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.InvalidOperationException ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.IO.IOException ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            catch (System.UnauthorizedAccessException ex)
            {
                new TalriraEventLog().Log(ex.Message.ToString(), EventLogEntryType.Error);
            }
            // Null means no BOM was found or the file could not be opened; the caller then guesses
            // the encoding.
            return encoding;
        }

        /// <summary>
        /// read csv file
        /// </summary>
        /// <param name="uncFullFileName"></param>
        /// <returns></returns>
        public StringCollection ReadRemoteCsvFileWithMultipleEncodings(string uncFullFileName, out string errorString)
        {
            Encoding encoding = null;

            // A file with a BOM is read once, in full, with the matching encoding.
            encoding = FindEncoding(uncFullFileName);
            if (encoding != null)
            {
                return ReadRemoteFile(uncFullFileName, encoding, out errorString, false);
            }

            // Without a BOM, each candidate encoding is tried on the first line only; a candidate
            // is accepted when the read gives no error and a non-empty first line that holds a
            // comma. The order is windows-1252, UTF-16 LE, UTF-8, then code page 932.
            encoding = Encoding.GetEncoding("windows-1252");
            StringCollection col = ReadRemoteFile(uncFullFileName, encoding, out errorString, true);
            if (!string.IsNullOrEmpty(errorString) || col == null || col.Count == 0 || string.IsNullOrEmpty(col[0]) || ((-1) == col[0].IndexOf(',')))
            {
                encoding = Encoding.Unicode;
                col = ReadRemoteFile(uncFullFileName, encoding, out errorString, true);
                if (!string.IsNullOrEmpty(errorString) || col == null || col.Count == 0 || string.IsNullOrEmpty(col[0]) || ((-1) == col[0].IndexOf(',')))
                {
                    encoding = Encoding.UTF8;
                    col = ReadRemoteFile(uncFullFileName, encoding, out errorString, true);
                    if (!string.IsNullOrEmpty(errorString) || col == null || col.Count == 0 || string.IsNullOrEmpty(col[0]) || ((-1) == col[0].IndexOf(',')))
                    {
                        encoding = Encoding.GetEncoding(932);
                        col = ReadRemoteFile(uncFullFileName, encoding, out errorString, true);
                        if (!string.IsNullOrEmpty(errorString) || col == null || col.Count == 0 || string.IsNullOrEmpty(col[0]) || ((-1) == col[0].IndexOf(',')))
                        {
                            // If no candidate yields a comma in the first line, the one-line
                            // result of the last attempt is returned, not the full file.
                            return col;
                        }
                    }
                }
            }
            // The whole file is read again with the first encoding that passed the comma test.
            return ReadRemoteFile(uncFullFileName, encoding, out errorString, false);
        }


        /// <summary>
        /// Read the remote File given the file name
        /// The caller has to ensure that the 
        /// remote file exists to get useful results
        /// </summary>
        /// <param name="uncFullFileName"></param>
        /// <returns></returns>
        public StringCollection ReadRemoteFile(string uncFullFileName, Encoding encoding, out string errorString, bool readOneLine)
        {

            StringCollection strColSrvEntries = new StringCollection();
            errorString = string.Empty;
            try
            {
                //Read the File to Take the Array Of Strings
                FileInfo fileInfo = new FileInfo(uncFullFileName);
                using (StreamReader file = new StreamReader((fileInfo.FullName), encoding))
                {
                    string currentLine = string.Empty;
                    // Peek returns -1 at end of stream, which ends the loop even when the helper
                    // gives back null.
                    while (file.Peek() >= 0)
                    {
                        currentLine = SecurityCommon.GetFileContentLineByLine(file, MAX_FILELINECHARCOUNT);
                        if (currentLine != null)
                        {
                            strColSrvEntries.Add(currentLine);
                        }
                        // With readOneLine set, at most one line is read; this serves the encoding
                        // probe.
                        if (readOneLine)
                        {
                            break;
                        }
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                // Every read failure is reported through errorString, with whatever lines were
                // read before it still returned; an empty errorString means success.
                errorString = ex.Message;
            }
            catch (DirectoryNotFoundException ex)
            {
                errorString = ex.Message;
            }
            catch (NotSupportedException ex)
            {
                errorString = ex.Message;
            }
            catch (PathTooLongException ex)
            {
                errorString = ex.Message;
            }
            catch (SecurityException ex)
            {
                errorString = ex.Message;
            }
            catch (ArgumentException ex)
            {
                errorString = ex.Message;
            }
            catch (InvalidOperationException ex)
            {
                errorString = ex.Message;
            }
            catch (Win32Exception ex)
            {
                errorString = ex.Message;
            }
            catch (System.IO.IOException ex)
            {
                errorString = ex.Message;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                errorString = ex.Message;
            }

            return strColSrvEntries;
        }//end ReadRemoteFile
        #endregion

        #region Private Methods
        public string GetUniversalName(string localPath)
        {
            string universalName = null;
            IntPtr ptr = IntPtr.Zero;
            try
            {
                int bufferSize = 0;
                // The first call is a size query; ERROR_MORE_DATA (234, 0xEA) is the expected
                // answer and fills bufferSize with the size needed. Any other result throws a
                // Win32Exception.
                int result = WNetGetUniversalName(localPath, UNIVERSAL_NAME_INFO_LEVEL, (IntPtr)IntPtr.Size, ref bufferSize);
                if (result != ERROR_MORE_DATA)
                {
                    throw new Win32Exception(result);
                }
                // The buffer is freed in finally; FreeCoTaskMem does nothing for IntPtr.Zero, so
                // an early throw is fine.
                ptr = Marshal.AllocCoTaskMem(bufferSize);
                result = WNetGetUniversalName(localPath, UNIVERSAL_NAME_INFO_LEVEL, ptr, ref bufferSize);
                if (result != NOERROR)
                {
                    throw new Win32Exception(result);
                }
                // The returned string is read starting one pointer width into the buffer, past the
                // first field of the returned structure, as null-terminated ANSI text.
                universalName = Marshal.PtrToStringAnsi(new IntPtr(ptr.ToInt64() + ((long)IntPtr.Size)));
            }
            finally
            {
                Marshal.FreeCoTaskMem(ptr);
            }
            return universalName;

        }
        #endregion


    }
}
