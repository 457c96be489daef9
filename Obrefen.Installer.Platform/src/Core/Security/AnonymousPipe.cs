using System;
using System.Threading;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;
using System.IO.Pipes;

using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Parameters;
using Obrefen.Installer.Platform.Parameters.SerializableTypes;

namespace Obrefen.Installer.Platform.Core.Security
{
    public class AnonymousPipe : LoggingClass
    {
        /// <summary>
        /// ExitCode becomes 99 on timeout, 999 on an exception, the child's exit code when it is
        /// nonzero, and 0 on success.
        /// </summary>
        public static bool LaunchExe(string Exe, XmlParametersDictionary DictoParams, int ExeTimeout, ref int ExitCode)
        {
            LoggingClass.logger.Output("LaunchExe");
            LoggingClass.logger.Output("Exe: " + Exe);
            LoggingClass.logger.Output("Timeout: " + ExeTimeout.ToString());

            try
            {
                HandleInheritability handleInheritability = HandleInheritability.Inheritable;
                // The handle must be inheritable so the started process can open the client end
                // from the handle string given on its command line.
                using (AnonymousPipeServerStream pipeServer = new AnonymousPipeServerStream(PipeDirection.Out, handleInheritability))
                {
                    logger.Output("Create handle");
                    // Pass the client process a handle to the server.
                    string clientHandle = pipeServer.GetClientHandleAsString();

                    ProcessStartInfo startInfo = new ProcessStartInfo(Exe, clientHandle);
                    // UseShellExecute must be false for the child to inherit handles.
                    startInfo.UseShellExecute = false;

                    Process testExe = Process.Start(startInfo);
                    LoggingClass.logger.Output("Launched Exe");

                    // The local copy of the client handle is released once the child holds it, so
                    // the pipe signals end of stream when the child closes.
                    pipeServer.DisposeLocalCopyOfClientHandle();
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(XmlParametersDictionary));

                    // Disposing the writer closes the pipe, telling the child the XML is complete
                    // before the wait begins.
                    using (StreamWriter serverWriter = new StreamWriter(pipeServer))
                    {

                        LoggingClass.logger.Output("Serialize");
                        serverWriter.AutoFlush = true;
                        xmlSerializer.Serialize(serverWriter, DictoParams);
                    }

                    // ExeTimeout is in seconds; 30 gives a 30000 ms wait.
                    testExe.WaitForExit(1000 * ExeTimeout);

                    if (!testExe.HasExited)
                    {
                        LoggingClass.logger.OutputError("Exe never ended: suppExe");
                        ExitCode = 99;
                        return false;
                    }
                    else if (testExe.ExitCode != 0)
                    {
                        LoggingClass.logger.OutputError("Non zero exit code returned: " + testExe.ExitCode.ToString());
                        ExitCode = testExe.ExitCode;
                        return false;
                    }
                }

                LoggingClass.logger.Output("Success");
                ExitCode = 0;
                return true;
            }
            catch (Exception e)
            {
                LoggingClass.logger.OutputError("[LaunchExe]exception: " + e.Message);
                ExitCode = 999;
            }
            return false;
        }

        public static bool LaunchExe(string Exe, XmlParametersDictionary DictoParams, int ExeTimeout)
        {
            int fakeref = 0;
            return LaunchExe(Exe, DictoParams, ExeTimeout, ref fakeref);
        }
    }
}
