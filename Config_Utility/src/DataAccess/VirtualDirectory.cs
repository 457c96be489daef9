using System;
using System.Windows.Forms;
using System.Threading;
using System.DirectoryServices;
using System.IO;
using System.ServiceProcess;
using Config_Utility.Dialogs;
using Debug = System.Diagnostics.Debug;
using EventLog = System.Diagnostics.EventLog;
using EventLogEntryType = System.Diagnostics.EventLogEntryType;
using Exception = System.Exception;
using Obrefen.GARDETRA.WinFormsControls;
using Obrefen.GARDETRA.XDM.Utils;
using MimeZo.SecurityProvider;

namespace Config_Utility.DataAccess
{
  /// <summary>
  /// Utility class for managing the Virtual directory setting for CWW.
  /// </summary>
	public sealed class VirtualDirectory
	{
		/// <summary>
		/// Site 1 is IIS's default web site; every rename and redirect is done under its root
		/// through the ADSI metabase provider.
		/// </summary>
		private const String ROOT_PATH = "localhost/W3SVC/1/Root";
		private const String PROTOCOL = "IIS://";
		private const String PATH = "Path";
    private const String APP_CREATE = "AppCreate";
		private const String STRSCHEMA = "IIsWebVirtualDir";
		DirectoryEntry root;
		SQLAccount account;
    Progress pg;
    
		public VirtualDirectory()
		{
			// The metabase entry is bound once in the constructor; changeThread closes it on
			// success, and a later call on the same instance then depends on ADSI re-binding it.
			root = new DirectoryEntry("IIS://" + ROOT_PATH);
			account = SQLAccount.getInstance();
      pg = new Progress("");
		}

    /// <summary>
    /// Change the Virtual Directory setting in IIS to the new directory.
    /// Start a thread to quiet down app when there are changes being made
    /// to IIS as it can be reset by calling UI processes.
    /// </summary>
    /// <param name="directoryName">The new Virtual Directory name in IIS.</param>
    /// <param name="createRedirect">True if one should be created.</param>
    /// <returns>bool: True if it was changed successfully.</returns>
    public bool change(string directoryName, bool createRedirect)
		{
      bool success = false;
      //pass the args required for the change process, to the thread so it can execute according to the configuration.
      object[] args = { directoryName, createRedirect };
      
      // The IIS work runs on a worker thread while the modal progress dialog pumps messages; the
      // worker decides the result by setting pg.DialogResult.
      Thread thread = new Thread(new ParameterizedThreadStart(changeThread));
      // The worker starts once the dialog is shown, so ShowDialog cannot reset the result it sets.
      pg.setMessage(AppContext.GetString("SDE_CHANGING_VIRTUAL_DIRECTORY"));

      if (pg.ShowDialogAndStart(() => thread.Start(args)) == DialogResult.OK)
      {
        success = true;
      }
      return success;
		}

    /// <summary>
    /// Return true if the IIS web service (W3SVC) is running.
    /// </summary>
    /// <returns>bool: true if the W3SVC service is running.</returns>
    public bool isCWWRunning()
    {
      bool IsRunning = false;
      // This only checks that a root entry object exists, not that the virtual directory exists in
      // IIS.
      if (root != null)
      {
        ServiceController sc = new ServiceController("W3SVC");
        if (sc.Status == ServiceControllerStatus.Running)
        {
          IsRunning = true;
        }
      }
      return IsRunning;
    }

    /// <summary>
    /// Renames the current virtual directory under "IIS://localhost/W3SVC/1/Root"
    /// to the new name and adds a redirect entry under the old name.
    /// </summary>
    /// <param name="data">Object data of thread</param>
		private void changeThread(object data)
		{
      object[] args = (object[])data;
      string directoryName = (string)args[0];
			directoryName = directoryName.Trim();
      bool createRedirect = (bool)args[1];

			string oldName = null;
			// If AppContext has no current name, the comparison below does not throw and the
			// null check further down reports the missing name.
			string curName = AppContext.curIISVirDirName; // We need to know the old name to be taken out -> grab it.
			string actualName = null;
			// get the virtual directory from the database
			try
			{
				// If this fails, actualName stays null, the names do not match, and the
				// database-mismatch error is logged instead.
				actualName = Common.getVirtualDirectory(AppContext.DeviceDBDSN, account.DeviceDB);
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				AppContext.error(e);
			}
			catch (ArgumentException e)
			{
				AppContext.error(e);
			}
			try
			{
				// The rename is done only when the name AppContext remembers matches the database,
				// so IIS and the database stay in step.
				if (String.Equals(curName, actualName))
				{
					// We need to know the old name to be taken out -> grab it.
					if (curName != null) 
					{
						oldName = curName;
						if (oldName != directoryName)
						{
							try
							{
                try
                {
                  DirectoryEntry rootchild = root.Children.Find(curName, STRSCHEMA);
                  if (rootchild != null)
                  {
                    // Get the name and path stored by a previous change, if any.
                    string oldAppName = AppContext.oldIISVirDirName != null ? AppContext.oldIISVirDirName : string.Empty;

                    string oldAppPath = AppContext.oldIISVirDirPath != null ? AppContext.oldIISVirDirPath : string.Empty;

                    // The application entry left behind by an earlier rename is deleted, but only
                    // when it does not carry one of the two product's default names.
                    if (!String.IsNullOrEmpty(oldAppName) && (oldAppName != "CentreWareWeb") &&
                        (oldAppName != "ObrefenDeviceManager") &&
                        !String.IsNullOrEmpty(oldAppPath))
                    {
                      //if we've created a new app in the prev cycle and now
                      //are changing the name try to delete the old object
                      try
                      {
                        DirectoryEntry appRef = new DirectoryEntry(oldAppPath);
                        appRef.DeleteTree();
                        root.CommitChanges();
                        appRef.Close();
                      }
                      catch (InvalidOperationException e)
                      {
                        EventLog.WriteEntry("Obrefen Configuration Utility", e.Message, EventLogEntryType.Information);
                      }
                    }

                    // Get the current name of the rootchild - it should come back unchanged.
                    string newAppName = rootchild != null && rootchild.Name != null ? rootchild.Name : string.Empty;

                    // Get the current path of the rootchild - it should come back unchanged.
                    string newAppPath = rootchild != null && rootchild.Path != null ? rootchild.Path : string.Empty;

                    // Create the new redirect file, handing in the bool createRedirect
                    // Will need to call the default constructor if false.
                    RedirectFile redirect = null;
                    if (createRedirect)
                    {
                      redirect = new RedirectFile(directoryName);
                    }
                    else
                    {
                      redirect = new RedirectFile();
                    }
                    // The redirect file is created before the rename; if the rename then fails,
                    // the file stays on disk.
                    redirect.create(createRedirect);

                    // Rename the old Root/VirDir to the new Root/VirDir...					
                    rootchild.Rename(directoryName);
                    rootchild.CommitChanges();
                    root.CommitChanges();

                    // Add a new entry to Root/VirDir that is the same as the redirect.
                    DirectoryEntry redirectEntry = root.Children.Add(newAppName, STRSCHEMA);
                    redirectEntry.Properties[PATH].Insert(0, redirect.Path);
                    redirectEntry.CommitChanges();

                    // Do the AppCreate, which does the DirectoryEntry.Invoke of
                    // DLL COM Interop
                    root.CommitChanges();
                    // AppCreate with true creates the application in its own process.
                    redirectEntry.Invoke(APP_CREATE, new object[] { true }); // AppCreate - create in own memory space(true)
                    redirectEntry.CommitChanges();
                    root.CommitChanges();

                    // Store the names so the next iteration - if any - knows
                    // what's happened.
                    AppContext.oldIISVirDirName = newAppName;
                    AppContext.oldIISVirDirPath = newAppPath;
                    AppContext.curIISVirDirName = directoryName;

                    redirectEntry.Close();
                    rootchild.Close();
                    root.Close();

                    // storing here means we needn't worry about the current directory.
                    account.reload();

                    pg.DialogResult = DialogResult.OK;
                  }
                  else
                  {
                    throw new DMException(
                        AppContext.GetString("SDE_VIRTUAL_DIRECTORY_COULD"));
                  }
                }
                catch(Exception e)
                {
                  throw e;
                }
							}
							catch (ArgumentException e)
							{
                AppContext.error(e);
                pg.DialogResult = DialogResult.Cancel;
							}
							catch (System.Runtime.InteropServices.COMException e)
							{
                AppContext.error(e);
                pg.DialogResult = DialogResult.Cancel;
							}
							catch (IOException e)
							{
                AppContext.error(e);
                pg.DialogResult = DialogResult.Cancel;
							}
						}
						else
						{
							throw new DMException(
							  AppContext.GetAndReplace("SDE_PCT_ALREADY_CURRENT", "%DIRECTORY%", SecurityCommon.Escape(curName)));
						}
					}
					else
					{
						throw new DMException(
						  AppContext.GetString("SDE_VIRTUAL_DIRECTORY_COULD"));
					}
				}
				else
				{
					throw new DMException(
					  AppContext.GetString("SDE_DATABASE_VIRTUAL_DIRECTORY"));
				}
			}
			catch (DMException e)
			{
				// A DMException is written to the event log and the progress dialog is cancelled.
				TalriraEventLog.WriteEntry("Obrefen Configuration Utility", e.Message);
				pg.DialogResult = DialogResult.Cancel;
			}
		}
	}
}
