using System.IO;
using System.Diagnostics;
using System;
using Constants = MimeZo.Services.API.Client.Constants;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Drives one firmware upload by writing an FTP script and a batch file, running them, and
    /// reading the device log they leave behind.
    /// </summary>
    public class FtpUpload
    {
        private bool _success = false;

        private Constants.LogSource logSource = Constants.LogSource.CWW;
        private string _hostName = string.Empty;
        private string _subFolder = string.Empty;
        private string _username = string.Empty;
        private string _codeWord = string.Empty;
        private string _filePath = string.Empty;

        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }

        public string SubFolder
        {
            get { return _subFolder; }
            set { _subFolder = value; }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string CodeWord
        {
            get { return _codeWord; }
            set { _codeWord = value; }
        }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        private string _ftpCommandFile;
        public string FTPCommandFile
        {
            get { return _ftpCommandFile; }
            set { _ftpCommandFile = value; }
        }

        private string _batFile;
        public string BatchFile
        {
            get { return _batFile; }
            set { _batFile = value; }
        }

        private string _firmwareUpgradeBinFile;
        public string FirmwareUpgradeBinFile
        {
            get { return _firmwareUpgradeBinFile; }
            set { _firmwareUpgradeBinFile = value; }
        }

       

        /// <summary>
        /// Until LogFile is set, this is relative to the process's current directory. The setter
        /// takes a folder and always appends "device.log".
        /// </summary>
        private string _logFile = "device.log";
        public string LogFile
        {
            get { return _logFile; }
            set { _logFile = Path.Combine(value,"device.log"); }
        }

        /// <summary>
        /// The Windows FTP client reads this script line by line. The username and password lines
        /// must follow "Open" directly, because they answer its login prompts.
        /// </summary>
        private void CreateFTPFile()
        {
            using (StreamWriter _ftpWriter = new StreamWriter(FTPCommandFile))
            {
                _ftpWriter.WriteLine(string.Format("Open {0}", HostName));
                _ftpWriter.WriteLine(Username);
                _ftpWriter.WriteLine(CodeWord);
                // Binary mode keeps the image bytes unchanged in transit.
                _ftpWriter.WriteLine("bin");
                _ftpWriter.WriteLine("passive");
                _ftpWriter.WriteLine(string.Format("put \"{0}\" FLASH", FirmwareUpgradeBinFile));
                _ftpWriter.WriteLine("quit");
                _ftpWriter.Flush();
                _ftpWriter.Close();
            }
        }

        private void CreateBatchFile()
        {
            using (StreamWriter _batWriter = new StreamWriter(BatchFile))
            {
                // ">>" appends to the log, so output from earlier runs stays in it until
                // DeleteFTPandBatchFiles removes it.
                _batWriter.WriteLine(string.Format("FTP -s:\"{0}\" >> \"{1}\"", FTPCommandFile, LogFile));
                _batWriter.Flush();
                _batWriter.Close();
            }
        }



        /// <summary>
        /// Order matters: the batch file names the FTP script, and both must exist before the
        /// process starts. resultEnum receives the lowercased log text.
        /// </summary>
        public void UploadFile(out string resultEnum)
        {
            Constants.LogSource logSource = Constants.LogSource.CWW;
            CreateFTPFile();
            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("FtpPrinterUpgrade -> UploadFile >  Completed Create FTP File"), logSource);
            CreateBatchFile();
            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("FtpPrinterUpgrade -> UploadFile >  Completed Create Batch File"), logSource);
            resultEnum = InvokeBatchFile();
            ErrorLog.getVerboseInstance().logVerboseInfo(string.Format("FtpPrinterUpgrade -> UploadFile >  Completed Invoke Batch File"), logSource);
        }


        /// <summary>
        /// Check the process and invoke the ftp batch file to send the binary file to printer
        /// </summary>
        private string InvokeBatchFile()
        {
            // The batch file is validated before it is run. If validation fails, this throws and
            // nothing is started.
            if (!SecurityCommon.ValidateFiles(BatchFile, SecurityCommon.ProcessValidatorFor.FirmwareUpgradeProcess))
            {
                throw new FtpPrinterUpgradeException("StartProcess: Invalid process supplied");
            }

            Process proc = new Process();
            proc.StartInfo.WorkingDirectory = _filePath;
            proc.StartInfo.FileName = BatchFile;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            proc.Start();
            // Waiting for exit ensures the log is complete before it is read.
            proc.WaitForExit();

            return ReadLog();
        }

        /// <summary>
        /// Read the log and return the whole context in one string
        /// </summary>
        /// <returns>String containing the whole context of log report</returns>
        public string ReadLog()
        {
            string log;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(LogFile))
            {
                log = SecurityCommonDb.GetFileContent(sr);
                // The whole log is lowercased, so every match on it below must use lowercase text.
                log = log.ToLower();
                sr.Dispose();
                sr.Close();
            }
            return log;
        }

        /// <summary>
        /// Records XSM and device log data into the event viewer
        /// </summary>
        /// <param name="XSMsendstatus">XSM send status.</param>
        /// <param name="XSMoperationstatus">XSM operation status.</param>
        /// <returns>No value is returned</returns>
        public void WriteIntoEventviewer(string XSMsendstatus, string XSMoperationstatus)
        {
            // The log is read twice here, once for the status line and once in full.
            string infomessage = string.Format("XSM send status : {0}\nXSM operation status : {1}\nStatus of printer upgrade : {2}\n\nDevice Log : \n{3}", XSMsendstatus, XSMoperationstatus, ReadLogLinebyLine(), ReadLog());
            ErrorLog.getInstance().logInfo(infomessage, Verbosity.INFO, "Printer Upgrade");

        }


        /// <summary>
        /// Read the log and return the line that has the reason of success or failure of FTP file upload
        /// </summary>
        /// <returns>String containing the reason of success or failure</returns>
        public string ReadLogLinebyLine()
        {
            string log = ReadLog();
            string[] lines = log.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string readyString = null;
            foreach (var line in lines)
            {
                // FTP reply codes: 226 means the transfer completed, 530 means not logged in, and
                // 425 means the data connection could not be opened.
                string firstDigitsOfLine = line.Length >= 3 ? line.Substring(0, 3) : line;
                switch (firstDigitsOfLine)
                {
                    case "226":
                        {
                            // The text after the code is kept with its leading space. For example,
                            // "226 transfer complete" gives " transfer complete".
                            readyString = line.Substring(3);
                        }
                        break;
                    case "530":
                        {
                            readyString = line.Substring(3);
                        }
                        break;
                    case "425":
                        {
                            readyString = line.Substring(3);
                        }
                        break;
                }

                // This takes priority over a reply code found on the same line.
                if (line.Contains("not connected."))
                    readyString = "Unable to connect to printer";

                //This is done to limit the loop of going finding the success or failure message. read the first line only where it is exits 
                if (!string.IsNullOrEmpty(readyString))
                {
                    break;
                }
            }

            if (string.IsNullOrEmpty(readyString))
                return "Firmware couldn't be upgraded due to unknown errors. Please find the device log below for details";
            else
                return readyString;
        }

        /// <summary>
        /// Each file is checked separately, so cleanup still works after a partial run.
        /// </summary>
        internal void DeleteFTPandBatchFiles()
        {
            if (File.Exists(FTPCommandFile))
                File.Delete(FTPCommandFile);
            if (File.Exists(BatchFile))
                File.Delete(BatchFile);
            if (File.Exists(LogFile))
                File.Delete(LogFile);
        }
    }
}
