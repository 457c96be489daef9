using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace RalveDex
{
  static class Program
  {
    /// <summary>
    /// Exit code for the installer: 0 lets uninstall go on, 1 asks it to cancel.
    /// </summary>
    private static int result;

    [STAThread]
    static int Main(string[] args)
    {
      // Default to the English (US) LCID
      string LangID = "1033";

      // Search the command line parameters for "/lang=#".  If found, use the code that is found
      // there for our messages below rather than the default English.
      foreach (string param in args)
      {
        // Takes whatever follows the last '=', so "/lang=1031" gives "1031"; a bare "/lang" with
        // no '=' yields the whole text "/lang", which later maps to English.
        if (param.StartsWith("/lang"))
        {
          string[] lang = param.Split('=');
          LangID = lang[lang.Length - 1];
        }
      }

      try
      {
        // Initialize the Language member that we'll user to retrieve the language strings
        Language.Initialize(LangID);

        // do any necessary file removal or checking here
        DoTraps();

        // Each later check runs only while nothing has cancelled, so the user is never asked again
        // after choosing Cancel.
        if (result == 0)
          DoAMRCheck();
        
        if (result == 0)
         DeviceBasedAccountingCheck();
      }
      catch (Exception ex)
      {
        // An exception leaves result as it was, usually 0, so uninstall continues after any
        // library failure.
        HandleError(LangID, ex);
      }

      return result;
    }

    /// <summary>
    /// Check if we need to worry about unregistering traps on uninstall.  If so,
    /// prompt the user whether or not they want to go ahead and unregister them.
    /// </summary>
    public static void DoTraps()
    {
      Traps traps = new Traps();

      // If we have traps registered, show the dialog
      if (traps.areTrapsRegisteredForThisServer())
      {
        // ServiceNotification shows the box even with no interactive desktop, because the helper
        // may run under the installer service.
        DialogResult dr = MessageBox.Show(Language.GetString("SDE_ONE_MORE_PRINTERS3"), Language.ProductName(),
          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);

        if (dr == DialogResult.Cancel)
        {
          // No is not checked, so choosing No leaves the traps registered and lets uninstall
          // continue.
          result = 1;
        }
        else if (dr == DialogResult.Yes)
        {
          // Unregister the traps for the connections for this service, if the user chose to
          if (!traps.unregisterAllTrapsForThisServer(Language.LangID))
            result = 1; 
        }
      }

    }

    public static void DoAMRCheck()
    {
      Metering metering = new Metering();

      // If metering is enabled, show the dialog
      if (metering.IsMeteringEnabled())
      {
        // OK only acknowledges the warning; only Cancel stops the uninstall.
        DialogResult dr = MessageBox.Show(Language.GetString("SDE_SERVER_REGISTERED_OBREFEN"),
                                          Language.ProductName(),
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Exclamation,
                                          MessageBoxDefaultButton.Button1,
                                          MessageBoxOptions.ServiceNotification);

        if (dr == DialogResult.Cancel)
          result = 1;
      }
    }

    public static void DeviceBasedAccountingCheck()
    {
      Device device = new Device();

      // The misspelled name must match the library method exactly, since it is looked up by that
      // string.
      if (device.IsXDMPerformingOffBoxValiation())
      {
        DialogResult dr = MessageBox.Show(Language.GetString("SDE_SERVER_CONFIGURED_PROVIDE"),
                                          Language.ProductName(),
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Exclamation,
                                          MessageBoxDefaultButton.Button1,
                                          MessageBoxOptions.ServiceNotification);

        if (dr == DialogResult.Cancel)
          result = 1;
      }
    }

    /// <summary>
    /// Log an error message to the application error log
    /// </summary>
    /// <param name="languageCode">Language code for retrieval of messages</param>
    /// <param name="ex">Exception to log</param>
    private static void HandleError(string languageCode, Exception ex)
    {
      string userMsg = string.Empty;
      string langString = Language.LangStringFromID(languageCode);

      // This message names traps even when the metering or accounting check failed, and it is
      // never localized: langString is computed but not used.
      userMsg = "There was a problem while un-registering traps.  Please check the event log for more information.  The un-install will continue.";

      // Writing to the "RalveDex" source can throw if that event source is not registered, and
      // that exception is not caught here.
      EventLog.WriteEntry("RalveDex", string.Format("{0}\n\n{1}", userMsg, ex.ToString()));

      MessageBox.Show(userMsg, "RalveDex", MessageBoxButtons.OK, MessageBoxIcon.Information,
                      MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
    }
  } //class Program
}
