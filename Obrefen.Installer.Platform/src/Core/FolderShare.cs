using System;
using System.IO;
using System.Management;
using System.Security.AccessControl;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core.Security;

namespace Obrefen.Installer.Platform.Core {
    /// <summary>
    /// This class provides the ability to share a directory with the proper permissions
    /// </summary>
    public class FolderShare : LoggingClass {
        public static bool Create(String Description, String ShareFolderName, String FolderPath, Object[] Aces, UInt32 AceAccessMask, AceFlags AceFlags, AceType AceType, UInt32 SecurityDescriptorControlFlags, ObjectGetOptions manObsTrustee,
            ObjectGetOptions manObsAce, ObjectGetOptions manObsSecurityDesc, ObjectGetOptions manObsShareFolder) {
            logger.Output("[Create Share Folder]", LoggingLevel.Standard);
            logger.Output("ShareFolderName: " + ShareFolderName, LoggingLevel.Standard);
            logger.Output("FolderPath: " + FolderPath, LoggingLevel.Standard);

            // Both the share name and the path are required, but Description may be null.
            if (String.IsNullOrEmpty(ShareFolderName) || String.IsNullOrEmpty(FolderPath)) {
                logger.OutputError("A valid share folder name must be provided", LoggingLevel.Standard);
                return false;
            }
            if (!Directory.Exists(FolderPath)) {
                logger.OutputError("The FolderPath must exist on the machine", LoggingLevel.Standard);
                return false;
            }
            //Create the share if it doesnt exist. If it does exist we still return true, because it exists and is working.
            if (DoesExist(ShareFolderName)) {
                logger.OutputImportant("A folder share already exists on the machine, ending processing", LoggingLevel.Standard);
                return true;
            }

            try {
                ManagementClass classSettings = new ManagementClass(new ManagementPath("Win32_Share"), manObsShareFolder);
                ManagementBaseObject metInParams = classSettings.GetMethodParameters("Create");
                metInParams["Description"] = Description;
                metInParams["Name"] = ShareFolderName;
                metInParams["Path"] = FolderPath;
                // Type 0 asks for an ordinary disk drive share.
                metInParams["Type"] = 0;
                metInParams["Access"] = SecurityDescriptor.Create(SecurityDescriptorControlFlags, Aces, manObsSecurityDesc);

                // Win32_Share.Create reports failure through ReturnValue, not through an
                // exception, so anything other than 0 counts as failure.
                UInt32 returnValue = (UInt32)classSettings.InvokeMethod("Create", metInParams, null).Properties["ReturnValue"].Value;
                if (returnValue != 0) {
                    logger.OutputError("Unable to share directory. Return Value: " + returnValue.ToString(), LoggingLevel.Standard);
                    return false;
                }
                logger.Output("Successfully created share folder", LoggingLevel.Standard);
                return true;
            } catch (Exception ex) {
                logger.OutputError("[Create Share Folder]exception: " + ex.Message, LoggingLevel.Standard);
            }

            return false;
        }
        /// <summary>
        /// Looks for a share by name on MachineName through WMI and writes its local path to
        /// FolderPath. If the share is not found, or the query fails, FolderPath is set to
        /// "NotFound" and the method returns false.
        /// </summary>
        public static bool DoesExist(String ShareFolderName, ref String FolderPath, String MachineName) {
            logger.Output("[DoesExistRemote-Share Folder]", LoggingLevel.Standard);
            logger.Output("ShareFolderName: " + ShareFolderName, LoggingLevel.Standard);
            try {

                string query = string.Format("SELECT * FROM Win32_Share where name='{0}'", EscapeWql(ShareFolderName));
                // Builds a scope such as \\SERVER\root\cimv2. A null or empty MachineName leaves a
                // path that begins with just the two backslashes.
                String connectMachineName = String.Format("\\\\{0}\\root\\cimv2", MachineName);
                ManagementObjectSearcher mSearch = new ManagementObjectSearcher(connectMachineName, query);
                foreach (ManagementObject share in mSearch.Get()) {
                    if (share != null) {
                        String name = share["Name"].ToString();
                        logger.Output("Found share: " + name, LoggingLevel.Standard);
                        try {
                            // The comparison ignores case because Windows share names are
                            // case-insensitive. Errors while reading Path are swallowed, and the
                            // loop then moves on to the next result.
                            if (ShareFolderName.ToLower() == name.ToLower()) {
                                FolderPath = share["Path"].ToString();
                                logger.Output("Share folder found at this location:  " + FolderPath, LoggingLevel.Standard);
                                return true;
                            }
                        } catch { }
                    }
                }
            } catch (Exception ex) {
                logger.OutputError("[DoesExistRemote]exception: " + ex.Message, LoggingLevel.Standard);

            }
            FolderPath = "NotFound";
            return false;
        }

        [Obsolete("Please use DoesExist(String ShareFolderName, String FolderPath, String MachineName) instead.")]
        public static bool DoesExist(String ShareFolderName, ref String FolderPath) {
            logger.Output("[DoesExist-Share Folder]", LoggingLevel.Standard);
            logger.Output("ShareFolderName: " + ShareFolderName, LoggingLevel.Standard);
            try {
                ManagementObjectSearcher Sharedfolder = new ManagementObjectSearcher(string.Format("SELECT * FROM Win32_Share where name='{0}'", EscapeWql(ShareFolderName)));
                foreach (ManagementObject share in Sharedfolder.Get()) {
                    if (share != null) {
                        String name = share["Name"].ToString();
                        logger.Output("Found share: " + name, LoggingLevel.Standard);
                        try {
                            if (ShareFolderName.ToLower() == name.ToLower()) {
                                FolderPath = share["Path"].ToString();
                                logger.Output("Share folder found at this location:  " + FolderPath, LoggingLevel.Standard);
                                return true;
                            }
                        } catch { }
                    }
                }
            } catch (Exception ex) {
                logger.OutputError("[CreateShareFolder]exception: " + ex.Message, LoggingLevel.Standard);

            }
            FolderPath = "NotFound";
            return false;
        }

        /// <summary>
        /// Checks only the local machine and throws away the path that is found.
        /// </summary>
        public static bool DoesExist(String ShareFolderName) {
            logger.Output("[DoesExist-Overload]", LoggingLevel.Standard);
            String foldpath = string.Empty;
            return DoesExist(ShareFolderName, ref foldpath);
        }


        /// <summary>
        /// Delete a Share Folder
        /// </summary>
        /// <param name="ShareName">
        /// The name of the share to delete
        /// </param>
        /// <remarks>
        ///  This method deletes a Windows share.
        /// Possible error codes: 0 Success
        ///                       2 Access denied
        ///                       9 Invalid share name
        /// </remarks>
        public static int DeleteShareFolder(String ShareName) {
            logger.Output("[DeleteShareFolder]", LoggingLevel.Standard);
            logger.Output("ShareName: " + ShareName, LoggingLevel.Standard);
            try {
                // The share name is escaped because it sits inside a quoted key value in the
                // object path.
                string managementPath = String.Format("Win32_Share.Name='{0}'", EscapeWql(ShareName));
                logger.Output("managementPath: " + managementPath, LoggingLevel.Standard);
                using (ManagementObject mo = new ManagementObject(@"root\cimv2", managementPath, null)) {
                    ManagementBaseObject outParams = mo.InvokeMethod("delete", null, null);
                    // ReturnValue arrives as a boxed UInt32, so it has to be unboxed to uint
                    // before it is cast to int. Casting the object straight to int throws
                    // InvalidCastException.
                    return (int)(uint)outParams.Properties["ReturnValue"].Value;
                }
            } catch (Exception ex) {
                logger.OutputError("[DeleteShareFolder]exception: " + ex.Message, LoggingLevel.Standard);
            }
            // 9999 is returned only when an exception is thrown, which includes the case where no
            // share with that name exists. This keeps it apart from the Win32_Share return codes
            // listed above.
            return 9999;
        }

        /// <summary>
        /// Takes a UNC path such as \\SERVER\Share\a\b and returns "Share", then appends "a\b\" to
        /// SubFolderPath. SubFolderPath is appended to, not replaced, so callers should pass it in
        /// empty. With no share segment the method returns an empty string. A null path is caught
        /// and logged, and an empty string is returned.
        /// </summary>
        public static String ParseShareName(string ShareFolderPath, ref String SubFolderPath) {
            logger.Output("[ParsShareName]", LoggingLevel.Standard);
            logger.Output("ShareFolderPath: " + ShareFolderPath, LoggingLevel.Standard);
            String shareName = string.Empty;

            try {
                char[] ch = { '\\' };
                // The leading backslashes are trimmed so that tok[0] is the machine and tok[1] is
                // the share. A trailing backslash leaves an empty last token, which adds a lone
                // separator to SubFolderPath.
                string[] tok = ShareFolderPath.TrimStart(ch).Split(ch);
                foreach (string s in tok) {
                    logger.Output("tok: " + s, LoggingLevel.Standard);

                }
                if (tok.Length > 1) {
                    shareName = tok[1];
                    logger.Output("Share name: " + shareName, LoggingLevel.Standard);
                }

                if (tok.Length > 2) {
                    logger.Output("Subfolder detected in path, define SubFolderPath", LoggingLevel.Standard);
                    for (int i = 2; i < tok.Length; i++) {
                        SubFolderPath += tok[i] + Path.DirectorySeparatorChar;
                    }
                    logger.Output("SubFolder path: " + SubFolderPath, LoggingLevel.Standard);

                }

            } catch (Exception ex) {
                logger.OutputError("[ParseShareName]: " + ex.Message.ToString(), LoggingLevel.Standard);
            }
            return shareName;
        }

        /// <summary>
        /// Returns the first segment of the path, for example "SERVER" from \\SERVER\Share. It
        /// returns an empty string when the path is empty or null.
        /// </summary>
        public static String ParseShareMachine(string ShareFolderPath) {
            logger.Output("[ParseShareMachine]", LoggingLevel.Standard);
            logger.Output("ShareFolderPath: " + ShareFolderPath, LoggingLevel.Standard);
            String machineName = string.Empty;

            try {
                char[] ch = {
				'\\'
			};
                string[] tok = ShareFolderPath.TrimStart(ch).Split(ch);
                foreach (String s in tok) {
                    logger.Output("tok: " + s, LoggingLevel.Standard);

                }

                if (tok.Length > 0) {
                    machineName = tok[0];
                    logger.Output("Machine Name: " + machineName, LoggingLevel.Standard);
                }


            } catch (Exception ex) {
                logger.OutputError("[ParseShareMachine]: " + ex.Message.ToString(), LoggingLevel.Standard);
            }
            return machineName;
        }

        private static String EscapeWql(String value) {
            if (value == null) {
                return value;
            }
            // Backslashes are doubled before quotes are escaped, so the backslash added in front
            // of a quote is not doubled again. For example, a'b becomes a\'b and a\b becomes a\\b.
            // A null value is returned as is, and the caller's format then inserts an empty
            // string.
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

    }
}
