using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.AdminInstall;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// A bunch of static methods that implement the admin install extraction logic.
    /// Intended to be called directly from the app that needs to extract setup files.
    /// No parent class should be needed.
    /// </summary>
    public class AdminInstallation : LoggingClass
    {
        /// <summary>
        /// Primary way to trigger extraction of prerequisite setup files.
        /// This is the only static method that is supported for direct use.
        /// </summary>
        /// <param name="TempDirPath">The path to the local temporary directory for this install session. The embedded prreq msi must be extracted to this location first.</param>
        /// <param name="ResourceName">The namespace qualified name of the embedded MSI file</param>
        /// <param name="type">Used to locate the embedded MSI file</param>
        /// <param name="showDialogs">Dialogs are displayed if true.</param>
        /// <param name="productName">Optional: Will be displayed on the admin folder selection dialog if provided.</param>
        /// <param name="productVersion">Optional: Will be displayed on the admin folder selection dialog if provided.</param>
        /// <returns></returns>
        public static bool Run(string TempDirPath, string ResourceName, Type type, bool showDialogs, string productName = "", string productVersion = "")
        {
            try
            {
                logger.Output("[AdminInstallation.Run]");

                AdminInstall adminFolder = new AdminInstall();
                adminFolder.SetAppNameAndVersion(productName, productVersion);
                // A cancelled folder dialog ends the run before anything is written to disk.
                if (adminFolder.ShowDialog() != DialogResult.OK)
                {
                    logger.OutputImportant("User cancelled admin extraction.");
                    if (showDialogs)
                        Dialogs.DialogInfo("File extraction cancelled.");
                    return false;
                }

                string extractLocation = adminFolder.SelectedLocation;
                logger.Output("User chose to extract setup files to: " + extractLocation);

                // Takes the last two dot-separated parts as file name and extension, so
                // "A.B.setup.msi" gives "setup.msi". A name without a dot makes parts[-2] throw,
                // which the catch below turns into a false return.
                string[] parts = ResourceName.Split('.');
                string msiFileName = parts[parts.Length - 2] + "." + parts[parts.Length - 1];
                logger.Output("MSI File Name = " + msiFileName);

                string msiExtractFqname = Path.Combine(TempDirPath, msiFileName);
                logger.Output("Extracted msi location: " + msiExtractFqname);

                // write the embedded msi file to disk first
                using (Stream stream = Assembly.GetAssembly(type).GetManifestResourceStream(ResourceName))
                using (FileStream fileStream = new FileStream(msiExtractFqname, FileMode.Create))
                {
                    // If the resource name is not found, stream is null and this throws, which is
                    // reported through the outer catch.
                    stream.CopyTo(fileStream);
                }

                // /a runs an administrative install that unpacks the package into TARGETDIR; /qb
                // shows only a basic progress UI. Both paths are quoted so spaces are allowed.
                string arguments = string.Format("/a \"{0}\" /qb TARGETDIR=\"{1}\"", msiExtractFqname, extractLocation);
                using (var process = System.Diagnostics.Process.Start("msiexec", arguments))
                {
                    if (process == null)
                    {
                        logger.OutputError("The process to extract the MSI contents did not start.");
                        if (showDialogs)
                            Dialogs.DialogError("File extraction failed due to an unexpected error.");
                        return false;
                    }

                    // We don't expect this to run for more than 5 minutes at the very worst.
                    if (!process.WaitForExit((int)TimeSpan.FromMinutes(5).TotalMilliseconds))
                    {
                        logger.OutputError("The process to extract the MSI contents did not complete.");
                        if (showDialogs)
                            Dialogs.DialogError("File extraction failed due to an unexpected error.");

                        // try to kill it, allowing up to 1 minute
                        try
                        {
                            // Only the started extraction process is killed, not others sharing its name.
                            process.Kill();
                            process.WaitForExit((int)TimeSpan.FromMinutes(1).TotalMilliseconds);
                        }
                        catch
                        {
                            logger.OutputWarning("Failed to kill MSI Extraction Process.");
                        }
                        return false;
                    }
                }

                // check if the MSI is actually extracted
                string msiFqLocation = Path.Combine(extractLocation, msiFileName);
                if (!File.Exists(msiFqLocation))
                {
                    logger.OutputError("The MSI file to extract does not exist on disk: " + msiFqLocation);
                    if (showDialogs)
                        Dialogs.DialogError("File extraction failed.");
                    return false;
                }

                logger.Output("Admin install succeeded, files were extracted to: " + extractLocation);
                if (showDialogs)
                    Dialogs.DialogInfo("Success: Setup files were successfully extracted.");
                return true;
            }
            catch (Exception ex)
            {
                logger.OutputError("[AdminInstallation.Run]exception: " + ex.Message);
                if (showDialogs)
                    Dialogs.DialogError("File extraction failed due to an unexpected error.");
                return false;
            }
        }

    }
    /// <summary>
    /// Shared mutable path with no synchronisation; whatever sets it last wins.
    /// </summary>
    public static class AdminFolder
    {
        public static string Path { get; set; }
    }
}
