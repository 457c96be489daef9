using System;
using System.IO;
using Obrefen.Cloud.CommonVPClient;
using System.Linq;

namespace JobSubmission
{
    /// <summary>
    /// Moves the user's top-level files and non-job folders from the local root to the roaming
    /// root. Any failure is logged and ends the whole pass, so items after the failing one stay in
    /// local.
    /// </summary>
    public static class MoveDirectory
    {
        public static void MoveFilesFromLocalToRoamingDirectory()
        {
            try
            {
                if (Directory.Exists(LocalUser.GetRootDirectoryPath()))
                {
                    var dirInfo = new DirectoryInfo(LocalUser.GetRootDirectoryPath());
                    var dirFiles = dirInfo.GetFiles();
                    foreach (var file in dirFiles)
                    {
                        ClientLogger.Log(string.Format("File Name Moving to RoamingDirectory: -- {0}", file.Name), "Program", ClientLogLevel.Information);
                        // When roaming already holds a file of this name, the roaming copy wins
                        // and the local one is deleted, not merged.
                        if (!File.Exists(Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), file.Name)))
                        {
                            // Clearing attributes such as read-only first lets the move or delete
                            // go through.
                            File.SetAttributes(file.FullName, FileAttributes.Normal);
                            file.MoveTo(Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), file.Name));
                        }
                        else
                        {
                            ClientLogger.Log(string.Format("Deleteing File Name from Local directory: -- {0}", file.Name), "Program", ClientLogLevel.Information);
                            File.SetAttributes(file.FullName, FileAttributes.Normal);
                            File.Delete(file.FullName);
                        }
                    }

                    // These job folders are left in the local root and never moved or deleted.
                    var dirs = new DirectoryInfo(LocalUser.GetRootDirectoryPath()).GetDirectories().Where(x => x.Name != "Jobs" && x.Name != "RetainedJobs" && x.Name != "Tasks" && x.Name != "ContentClassificationJobs" && x.Name != "DiagnosticsJobFiles").ToList();
                    foreach (var dir in dirs)
                    {

                        // Same rule as for files: an existing roaming folder is kept and the local
                        // folder is deleted recursively.
                        if (!Directory.Exists(Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), dir.Name)))
                        {
                            ClientLogger.Log(string.Format("Folder Name Moving to RoamingDirectory: -- {0}", dir.Name), "Program", ClientLogLevel.Information);
                            dir.MoveTo(Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), dir.Name));
                        }
                        else
                        {
                            ClientLogger.Log(string.Format("Deleteing Folder Name from Local directory: -- {0}", dir.Name), "Program", ClientLogLevel.Information);
                            Directory.Delete(dir.FullName, true);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, so callers never see a failure.
                ClientLogger.Log(string.Format("Error: in MoveFilesToRoamingDirectory Method Message: {0} : Stack Trace: {1}", ex.Message, ex.StackTrace.ToString()), "Program", ClientLogLevel.Error);
            }

        }


    }
}
