using System;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Configuration.Install;
using System.DirectoryServices;
using System.Diagnostics;
using System.Security.Cryptography;
using System.IO;
using System.DirectoryServices.ActiveDirectory;
using System.Security.Principal;
using System.Resources;
using System.Runtime.CompilerServices;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.InfoLogging;
using System.Security;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using Microsoft.Web.Administration;

namespace Controller
{
    public class SSPIHelper : LoggingClass
    {
        
        /// <summary>
        /// Runs RoleTestExe under the given account and returns true only when it exits with code 2
        /// within five seconds. Any other exit code, a timeout or an exception returns false.
        /// </summary>
        public static bool isAdmin(string UserName, string Domain, string Password, string RoleTestExe)
        {
            logger.Output("[IsAdmin]");
            logger.Output("UserName: " + UserName);
            logger.Output("Domain: " + Domain);
            logger.Output("RoleTestExe: " + RoleTestExe);
    
            string CommonProgramFiles = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            char EnvSep = Path.DirectorySeparatorChar;
            // The helper is copied into the common Program Files folder, which is also its working
            // directory, and it runs from there.
            string DestRoleExe = CommonProgramFiles + EnvSep + "roletest.exe";
    
            bool IsAdminUser = false;
    
            logger.Output("RoleTestExe: " + RoleTestExe);
            logger.Output("DestRoleExe:" + DestRoleExe);
    
            if (File.Exists(DestRoleExe))
            {
                logger.Output("Deleting file: " + DestRoleExe);
                File.Delete(DestRoleExe);
            }
            // This copy sits outside the try, so a failed copy reaches the caller as an exception
            // rather than returning false.
            System.IO.File.Copy(RoleTestExe,DestRoleExe, true);
    
            try
            {
                
                ProcessStartInfo startInfo = new ProcessStartInfo(DestRoleExe)
                {
                    Arguments = "Null",
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    UserName = UserName,
                    Domain = Domain,
                    WorkingDirectory = CommonProgramFiles + EnvSep
                };
    
                // ProcessStartInfo.Password takes a SecureString, so the password is copied into
                // one character by character. A null Password throws here and is caught below as
                // false.
                System.Security.SecureString passwd = new System.Security.SecureString();
                string buffer = Password;
                for (int i = 0; i < buffer.Length; i++)
                {
                    char c = buffer[i];
                    passwd.AppendChar(c);
                }
                startInfo.Password = passwd;
    
                Process token = Process.Start(startInfo);
                // The wait is at most 5000 ms. If the helper is still running after that, the copy
                // is deleted and the exception thrown below is caught as false.
                token.WaitForExit(5000);
                if (token.HasExited)
                {
                    // Only exit code 2 counts as an administrator. Codes 5, -2 and all others are
                    // logged and leave the result false.
                    if (token.ExitCode == 2)
                    {
                        logger.Output("[isAdmin] - Success(2) - Return True");
                        IsAdminUser = true;
                    }
                    else if (token.ExitCode == 5)
                    {
                        logger.Output("[isAdmin] - Success(5) - Return False");
                    }
                    else if (token.ExitCode == -2)
                    {
                        logger.Output("[isAdmin] - Success(-2) - Return False");
                    }
                    else
                        logger.Output("[isAdmin] - Success - Return False");
                }
                else
                {
                    token.Kill();
                    token.WaitForExit();
                    File.Delete(DestRoleExe);
                    throw new Exception("isAdmin[Exception]: TimedOut Exceeded > 5000ms");
                }
            }
            catch (Exception ex)
            {
                logger.Output("[isAdmin][Exception]" + ex.Message);
                logger.Output("[isAdmin] - Return False");
            }
    
            // Deleting the source helper ignores any error. A failure to delete the copy on the
            // next line still propagates.
            try
            {
                File.Delete(RoleTestExe);
            }
            catch
            {
            }
            File.Delete(DestRoleExe);
            return IsAdminUser;
        }
    }
}
