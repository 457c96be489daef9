using System;
using System.IO;
using System.IO.Pipes;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Security
{
    /// <summary>
    /// Class for managing security on the file system
    /// </summary>
    public class FileSystem : LoggingClass
    {
        /// <summary>
        /// Subclass for managing permissions on file system folders
        /// </summary>
        public class FolderPermissions
        {
            /// <summary>
            /// Adds file system access rights to an account for a specific folder
            /// </summary>
            /// <param name="folderPath">The folder to which the security rights will be added</param>
            /// <param name="accountName">The account, e.g. user or service, to add to the folder security</param>
            /// <param name="accessRights">The access rights to add to the folder</param>
            /// <param name="childFoldersInherit">Indicates whether the account will also inherit these permissions for any subfolders of the specified folder, defaults to false</param>
            /// <param name="childFilesInherit">Indicates whether the account will also inherit these permissions for any files in the specified folder, defaults to false</param>
            /// <returns>Returns true if the permissions were set successfully</returns>
            /// <example>
            /// FileSystem.FolderPermissions.Add(@"C:\TestFolder", @"COMPUTER_NAME\ACCOUNT_NAME", FileSystemRights.FullControl);
            /// </example>
            public static bool Add(string folderPath, string accountName, FileSystemRights accessRights, bool childFoldersInherit = false, bool childFilesInherit = false)
            {
                logger.Output("[AddFolderPermissions]");
                logger.Output("folderPath = " + folderPath);
                logger.Output("accountName = " + accountName);
                logger.Output(string.Format("{0} = {1}", "accessRights", accessRights));
                logger.Output(string.Format("{0} = {1}", "childFoldersInherit", childFoldersInherit));
                logger.Output(string.Format("{0} = {1}", "childFilesInherit", childFilesInherit));
                try
                {
                    DirectoryInfo di = new DirectoryInfo(folderPath);

                    DirectorySecurity dSecurity = di.GetAccessControl();
                    // With neither inherit flag set, the rule applies to this folder only.
                    if (!childFoldersInherit && !childFilesInherit)
                    {
                        dSecurity.AddAccessRule(new FileSystemAccessRule(accountName, accessRights, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                    }
                    else
                    {
                        // With both set, two separate rules are added, one inherited by subfolders
                        // and one by files, rather than one combined rule.
                        if (childFoldersInherit)
                        {
                            dSecurity.AddAccessRule(new FileSystemAccessRule(accountName, accessRights, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                        }
                        if (childFilesInherit)
                        {
                            dSecurity.AddAccessRule(new FileSystemAccessRule(accountName, accessRights, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                        }
                    }

                    // Rules added to dSecurity take effect only when written back here.
                    di.SetAccessControl(dSecurity);

                    return true;
                }
                catch (IdentityNotMappedException e)
                {
                    LoggingClass.logger.OutputError(String.Format("Failed to add '{0:G}' access rights to folder '{1}' for user '{2}': User not found [exception] {3}", accessRights, folderPath, accountName, e));
                    return false;
                }
                catch (Exception e)
                {
                    LoggingClass.logger.OutputError(String.Format("Failed to add '{0:G}' access rights to folder '{1}' for user '{2}' [exception] {3}", accessRights, folderPath, accountName, e));
                    return false;
                }
            }

            /// <summary>
            /// Adds file system access rights to an account for a collection of folders
            /// </summary>
            /// <param name="folderPaths">A list of folders to which the security rights will be added</param>
            /// <param name="accountName">The account, e.g. user or service, to add to the folder security</param>
            /// <param name="accessRights">The access rights to add to the folder</param>
            /// <param name="childFoldersInherit">Indicates whether the account will also inherit these permissions for any subfolders of the specified folder, defaults to false</param>
            /// <param name="childFilesInherit">Indicates whether the account will also inherit these permissions for any files in the specified folder, defaults to false</param>
            /// <returns>Returns true if the permissions were set successfully</returns>
            /// <example>
            /// List&lt;string&gt; folderPaths = new List&lt;string&gt;();
            /// folderPaths.Add(@"C:\OneFolder");
            /// folderPaths.Add(@"C:\TwoFolder");
            /// FileSystem.FolderPermissions.Add(folderPaths, @"COMPUTER_NAME\ACCOUNT_NAME", FileSystemRights.FullControl);
            /// </example>
            public static bool Add(List<string> folderPaths, string accountName, FileSystemRights accessRights, bool childFoldersInherit = false, bool childFilesInherit = false)
            {
                // A null or empty list counts as failure.
                if (folderPaths == null || !folderPaths.Any())
                {
                    LoggingClass.logger.OutputError("Can't set folder permissions: no folder paths were specified.");
                    return false;
                }

                int successCount = 0;
                // Every folder is attempted even after one fails; the result is true only if all
                // succeed.
                foreach (string folderPath in folderPaths)
                {
                    if (FolderPermissions.Add(folderPath, accountName, accessRights, childFoldersInherit, childFilesInherit))
                    {
                        successCount++;
                    }
                }

                return successCount == folderPaths.Count;
            }

            /// <summary>
            /// Adds FullControl file system access rights to an account for a specific folder
            /// </summary>
            /// <param name="folderPath">The folder to which the security rights will be added</param>
            /// <param name="accountName">The account, e.g. user or service, to add to the folder security</param>
            /// <param name="childFoldersInherit">Indicates whether the account will also inherit these permissions for any subfolders of the specified folder, defaults to true</param>
            /// <param name="childFilesInherit">Indicates whether the account will also inherit these permissions for any files in the specified folder, defaults to true</param>
            /// <returns>Returns true if the permissions were set successfully</returns>
            /// <example>
            /// FileSystem.FolderPermissions.AddFullControl(@"C:\TestFolder", @"COMPUTER_NAME\ACCOUNT_NAME");
            /// </example>
            public static bool AddFullControl(string folderPath, string accountName, bool childFoldersInherit = true, bool childFilesInherit = true)
            {
                return FolderPermissions.Add(folderPath, accountName, FileSystemRights.FullControl, childFoldersInherit, childFilesInherit);
            }

            /// <summary>
            /// Adds FullControl file system access rights to an account for a collection of folders
            /// </summary>
            /// <param name="folderPaths">A list of folders to which the security rights will be added</param>
            /// <param name="accountName">The account, e.g. user or service, to add to the folder security</param>
            /// <param name="childFoldersInherit">Indicates whether the account will also inherit these permissions for any subfolders of the specified folder, defaults to true</param>
            /// <param name="childFilesInherit">Indicates whether the account will also inherit these permissions for any files in the specified folder, defaults to true</param>
            /// <returns>Returns true if the permissions were set successfully</returns>
            /// <example>
            /// List&lt;string&gt; folderPaths = new List&lt;string&gt;();
            /// folderPaths.Add(@"C:\OneFolder");
            /// folderPaths.Add(@"C:\TwoFolder");
            /// FileSystem.FolderPermissions.AddFullControl(folderPaths, @"COMPUTER_NAME\ACCOUNT_NAME");
            /// </example>
            public static bool AddFullControl(List<string> folderPaths, string accountName, bool childFoldersInherit = true, bool childFilesInherit = true)
            {
                return FolderPermissions.Add(folderPaths, accountName, FileSystemRights.FullControl, childFoldersInherit, childFilesInherit);
            }
        }
    }
}
