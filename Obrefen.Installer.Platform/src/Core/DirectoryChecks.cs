using System;
using System.IO;

namespace Obrefen.Installer.Platform.Core
{
  using Obrefen.Installer.Platform;
  using Obrefen.Installer.Platform.InfoLogging;
  using System.Text;

  public class DirectoryChecks : LoggingClass
  {
    
    
    /// <summary>
    /// Every check runs even after one fails, so an interactive install shows each problem in its
    /// own dialog. A silent install only logs and returns false.
    /// </summary>
    public static bool CheckHardDiskDrive(string DriveToCheck, ulong FreeSpaceRequiredinBytes, bool SilentInstall)
    {
      logger.Output("[CheckHardDiskDrive]");
      logger.Output("DriveToCheck: " + DriveToCheck);
      logger.Output("FreeSpaceRequiredinBytes: " + FreeSpaceRequiredinBytes);
      logger.Output("SilentInstall: " + SilentInstall.ToString());
      bool returnValue = true;
      try
      {
        if (MachineInfo.IsRootDriveSelected(DriveToCheck))
        {
          if (SilentInstall == false)
          {
            Dialogs.DialogError("SDE_INSTALLATION_CANNOT_BE", null);
          }
          returnValue = false;
        }

        if (MachineInfo.IsDriveNTFS(DriveToCheck) == false)
        {
          if (SilentInstall == false)
          {
            Dialogs.DialogError("SDE_DRIVE_SELECTED_MUST", null);
          }
          returnValue = false;
        }

        if (MachineInfo.IsCorrectDriveType(DriveToCheck) == false)
        {
          if (SilentInstall == false)
          {
            Dialogs.DialogError("SDE_INSTALLATION_NETWORK_CDROM", null);
          }
          returnValue = false;
        }

        var FreeSpace = MachineInfo.GetFreeSpace(DriveToCheck);
        logger.Output("FreeSpace on machine, in bytes: " + FreeSpace);
        // Equal free space also fails, so the drive must have strictly more than the required
        // bytes.
        if (FreeSpace <= FreeSpaceRequiredinBytes)        
        {
          if (SilentInstall == false)
          {
            Dialogs.DialogError(String.Format(Core.UI.UIManager.ApplicationUIStringResolver.Resolve("SDE_DRIVE_HAVE_SELECTED1"), Helpers.ConvertBytesToStringRepresentation(FreeSpaceRequiredinBytes)), null);
          }
          returnValue = false;
        }
        logger.Output("[CheckHardDiskDrive]success");
      }
      catch (Exception ex)
      {
        logger.OutputError("[CheckHardDiskDrive]exception: " + ex.Message);
        returnValue = false;
      }
      return returnValue;
    }

    /// <summary>
    /// Drops empty segments and puts exactly one separator after each remaining one, so
    /// "C:\\\\App\\" and " C:\App " both become "C:\App\". A UNC path loses its leading "\\". On an
    /// exception, such as null input, the raw value is returned.
    /// </summary>
    public static string FormatInstallDirectory(string rawInstallDirPath) 
    {
      logger.Output("[FormatInstallDirectory]");
      logger.Output("rawInstallDirPath: " + rawInstallDirPath);

      try
      {
        StringBuilder sb = new StringBuilder();

        string[] results = rawInstallDirPath.Trim().Split('\\');

        foreach (string s in results)
        {
          if (!String.IsNullOrEmpty(s))
          {
            sb.Append(s);
            sb.Append(Path.DirectorySeparatorChar);
          }
        }
        logger.Output("Formatted INSTALLDIR: " + sb.ToString());
        return sb.ToString();
      }
      catch (Exception ex)
      {
        logger.OutputError("[FormatInstallDirectory]exception: " + ex.Message);
      }
      return rawInstallDirPath;
    }
  }
}
