using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Support
{
    public class Log
    {
        public static Log CurrentLog = new Log();
        #region Fields
        public string Filename;
        public string FID;
        public string PathFileName;
        int LogLineCount = 1;
        StreamWriter SWLogFile = null;
        bool registryDefined = false;
        int LogPadding = 0;
        string currentLine = "";
        bool logEnabled = false;
        int InitialFrameCount = 0;
        int LastStackFrameCount = 0;
        #endregion

        #region Public Methods
        public Log()
        {
            try
            {
                string assemblyName = this.GetType().FullName;
                string regLogEnabled = null;
                string regFileName = null;
                regLogEnabled = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Obrefen\" + assemblyName).GetValue("LogEnabled").ToString();
                if (regLogEnabled.ToLower() == "yes")
                {
                    //get log file name from registry
                    logEnabled = true;
                    try
                    {
                        regFileName = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Obrefen\" + assemblyName).GetValue("LogFileName").ToString();
                    }
                    catch
                    {
                        regFileName = this.GetType().Module.Name + ".log";
                    }
                    Filename = regFileName;
                }
                else
                {
                    logEnabled = false;
                }
            }
            catch
            {
                logEnabled = false;
            }

            CreateLogFile();

        }


        public bool LogEnabled() {
            return logEnabled;
        }

        public void CreateLogFile()
        {
            if (!logEnabled) return;


            if (!Path.IsPathRooted(Filename))
            {
                // only create the directory if needed.
                string dir;

                dir = RegX.GetCommonProgramFilesFolder() + "\\Obrefen\\LogFiles";

                try
                {
                    Directory.CreateDirectory(dir);
                }
                catch
                {


                }
                PathFileName = dir + "\\" + Filename;
            }
            else
            {
                PathFileName = Filename;
            }


            FileStream lFS;

            lFS = new FileStream(PathFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            SWLogFile = new StreamWriter(lFS);
            SWLogFile.AutoFlush = true;


            // Write Log File Header
            SWLogFile.WriteLine("*************************************************************************************************************************************************************************************************");
            SWLogFile.WriteLine("*  START OF LOG *********************************************************************************************************************************************************************************");
            SWLogFile.WriteLine("*************************************************************************************************************************************************************************************************");
            SWLogFile.WriteLine("|| " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
            SWLogFile.WriteLine("|| Assembly.FullName = " + this.GetType().Assembly.FullName);
            SWLogFile.WriteLine("|| Assembly.FullName = " + this.GetType().Module.Name);
            SWLogFile.WriteLine("|| OSVersion: " + Environment.OSVersion.Version.ToString());
            SWLogFile.WriteLine("|| CommandLine: " + Environment.CommandLine.ToString());
            SWLogFile.WriteLine("|| CurrentDirectory: " + Environment.CurrentDirectory.ToString());
            SWLogFile.WriteLine("|| .net Version: " + Environment.Version.ToString());
            SWLogFile.WriteLine("********************* Stack Trace  *****************************");
            SWLogFile.WriteLine(Environment.StackTrace.ToString());
            SWLogFile.WriteLine("********************* End Of Stack Trace  **********************");
            SWLogFile.WriteLine(">");
            SWLogFile.WriteLine(">");

        }

        public void LogIndent()
        {
            LogPadding++;
        }

        public void Close()
        {
            if (!logEnabled) return;
            SWLogFile.WriteLine("**************************************************************************************************************************************************************************");
            SWLogFile.WriteLine("************************************  End Of Log   *********************************************************");
            SWLogFile.WriteLine("************************************************************************************************************");
            SWLogFile.WriteLine("");
            SWLogFile.WriteLine("");
            SWLogFile.WriteLine("");
            SWLogFile.Close();

        }

        public void LogOutdent()
        {
            LogPadding = Math.Max((LogPadding -= 1), 0);
        }


        public void Output(string pvString)
        {
            if (!logEnabled) return;


            StackTrace st = new StackTrace(1, false);
            int frameCount = st.FrameCount;
            if (frameCount > LastStackFrameCount)
            {
                LogOutdent();
            }
            if (frameCount < LastStackFrameCount)
            {
                LogIndent();
            }
            LastStackFrameCount = frameCount;
            st = new StackTrace(1, false);
            StackFrame sf = st.GetFrame(0);
            FID = sf.GetMethod().DeclaringType.Name + "." + sf.GetMethod().Name.ToString();



            int PaddingLevel = Math.Min(60, Math.Max(0, LogPadding));

            #region Declarations
            try
            {
                string frontInfo = "[" + LogLineCount.ToString("000000") + "][" +
                  DateTime.Now.Hour.ToString("00") + ":" +
                  DateTime.Now.Minute.ToString("00") + ":" +
                  DateTime.Now.Second.ToString("00") + ":" +
                  DateTime.Now.Millisecond.ToString("0000") +
                  "] ";
                string pad = "                                                  ".Substring(0, PaddingLevel);
                string temp2 = pad + "[" + FID + "]";

                SWLogFile.WriteLine(frontInfo + temp2.PadRight(65) + pvString.Trim());
                // We Flush on writeoutput Only - to protect us of course against hard crashes since we cant flush with a using/close anymore

                SWLogFile.Flush();
                LogLineCount++;
            }
            catch
            {
            }
            #endregion
        }

        public void OutputWithOutLineFeed(string pvString)
        {
            if (!logEnabled) return;

            if (pvString.EndsWith(Environment.NewLine))
            {
                #region Declarations required for output
                try
                {
                string pad = "                                                  ".Substring(0, LogPadding);
                string frontInfo = "[" + LogLineCount.ToString("000000") + "]"
                + DateTime.Now.Minute.ToString("00") + ":"
                + DateTime.Now.Second.ToString("00") + ":"
                + DateTime.Now.Millisecond.ToString("0000") + "] "
                + pad + (currentLine + pvString).Trim();
                SWLogFile.Write(frontInfo.PadLeft(100) + "[" + FID + "]");
                // We Flush. 
                SWLogFile.Flush();
                LogLineCount++;
                currentLine = "";
                }
                catch
                {
                    currentLine = "";
                }
                #endregion
            }
            else
            { // we cache the current contents until the next line
                currentLine += pvString;

            }
        }
        #endregion
    }
}
