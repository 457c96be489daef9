using ExecuteSequenceActions;
using Microsoft.Deployment.WindowsInstaller;
using System;
using System.Diagnostics;
using System.IO;
using InstallerResources;
using Obrefen.Installer.Platform.Parameters.SerializableTypes;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.Core.Security;
using Obrefen.Installer.Platform.InfoLogging;

namespace CustomActionsShared
{
	/// <summary>
	/// Holds a rollback flag that nothing in this file sets or reads; ExecuteSequence keeps its own
	/// flag.
	/// </summary>
	public class ExecuteSequenceRollback
    {
		public static bool RollbackEncountered = false;
	}
	public class ExecuteSequence : LoggingClass
	{	
		/// <summary>
		/// Set only by InstallExecuteRollback before it runs the undo steps, so those steps can
		/// tell a rollback from a plain undo.
		/// </summary>
		public static bool ROLLBACK_ENCOUNTERED = false;

		[CustomAction]
		public static ActionResult InstallExecuteSeq(Session session)
		{
			string outputDir = string.Empty;

			try
			{
				CustomActionInit(session);
				logger.OutputHeader("InstallExecuteSequence");

				if (!session.GetMode(InstallRunMode.Maintenance))
				{
					// GetValueOrNull returns null when the key is absent, and the EndsWith call
					// below then throws into the catch.
					string installFolder = session.CustomActionData.GetValueOrNull("INSTALLDIR");

					// append path separator at the end if needed
					if (!(installFolder.EndsWith(@"\")))
					{
						installFolder += Path.DirectorySeparatorChar;
					}

					#region Get parameters
					// Setup settings are loaded from a file named after the UC value plus ".prp".
					// Values passed in CustomActionData then overwrite the matching entries.
					XmlParametersDictionary paramDictionary = DictionaryToFile.Get(
						DictionaryToFile.GetDefaultDictionaryFile(session.CustomActionData.GetValueOrNull("ProductName"),
						session.CustomActionData.GetValueOrNull("UC") + ".prp"), true);

					// Fix/set paths in paramDictionary
					paramDictionary.SetParameter("INSTALLDIR", installFolder);
					paramDictionary.SetParameter("ProductName", session.CustomActionData.GetValueOrNull("ProductName"));
					paramDictionary.SetParameter("ProductVersion", session.CustomActionData.GetValueOrNull("ProductVersion"));
					paramDictionary.SetParameter("LOG", session.CustomActionData.GetValueOrNull("LOG"));
					
					// The site ID is looked up once here and reused for virtual directories,
					// shortcuts, the certificate and the JSON update.
					string siteIDTemp = IIS.GetSiteIDByWebSiteName(paramDictionary["WebSiteName"].ToString());

					bool secureBinding = false;
					// The site ID is looked up a second time here. secureBinding is filled by
					// GetBestPort but never used afterwards.
					string webAppPort = IIS.GetBestPort(IIS.GetSiteIDByWebSiteName(paramDictionary["WebSiteName"].ToString()), false, ref secureBinding);

					logger.Output("Dictionary Count: " + paramDictionary.Count);
					foreach (var key in paramDictionary)
					{
						// Any key containing "pass" in any casing is kept out of the log, along
						// with empty values.
						if(!key.Key.ToLower().Contains("pass") && !string.IsNullOrEmpty(((paramDictionary[key.Key])).ToString()))
							logger.Output($"{key.Key}:\t\t{((paramDictionary[key.Key])).ToString()}");
					}
					#endregion
					#region Pre-install actions

					Install.DotNet48RegistryWorkAround(paramDictionary[InstallerResources.ProductConstants.UpgradeCodePropertyName].ToString());

					Install.CreateGroupAcounts();

					Install.SetSystemPathVariable(installFolder);

                    #region exclude from installation if on xdm bypassed.
                    // The same bypass key guards three blocks. Web, COM+, DSN, database and
                    // service setup are skipped when it is enabled, but the certificate, firewall
                    // and registry steps still run.
                    if (!Obrefen.Installer.Platform.Core.Prerequisites.Bypass.IsBypassEnabled("7733FCEAE6F5414992EDEA9DAD8333A1", "true"))
                    {
						Install.ModifyRewriteRule($@"/{ProductConstants.IWS_WWW_VDIRNAME}/api/v2/xdm", $@"{installFolder}API\Web.config", Convert.ToInt32(paramDictionary["LCID"]), Convert.ToBoolean(paramDictionary["SilentInstall"]));

						// With COM+ bypassed, no components are registered and the configs are
						// changed to work without them.
						if (!Convert.ToBoolean(paramDictionary["BYPASS_COM"]))
							Install.InstallComPlusComponents(installFolder, paramDictionary["ComUsername"].ToString(), paramDictionary["ComPassword"].ToString(),
								Path.Combine(Directory.GetCurrentDirectory(), "XRegComPlusNT.exe"),
								paramDictionary["CreateNewUser"].ToString(), paramDictionary["UpgradeCode"].ToString());
						else
							Install.BypassComInConfigs(installFolder);

						// Put the DSN in the registry.
						Install.DSNToRegistry(paramDictionary["DatabaseName"].ToString(), paramDictionary["SqlServer"].ToString(),
							paramDictionary["UpgradeCode"].ToString(),
							!Convert.ToBoolean(paramDictionary["UseSQLAuthentication"]),
							paramDictionary["SqlUser"].ToString(), paramDictionary["SqlPassword"].ToString(),
							Convert.ToBoolean(paramDictionary["SqlOnAzure"]));

						Install.CreateVirtualDirectories(installFolder, siteIDTemp, paramDictionary["WebSiteName"].ToString(), paramDictionary["UpgradeCode"].ToString());

						Install.UnlockIpSecurityOnWebSite(paramDictionary["WebSiteName"].ToString());

						Install.AllowOverrideForWebAppOnWebsite(paramDictionary["WebSiteName"].ToString(), "ObrefenDeviceManagerServices");

						// IIS is reset only after every site-level change above, so it picks them
						// all up in one restart.
						Install.ResetIIS(paramDictionary["WebSiteName"].ToString(), 3);
					}
					#endregion

					Install.UpdateASPNETConfig();

					// exclude from installation if on xdm bypassed.
					if (!Obrefen.Installer.Platform.Core.Prerequisites.Bypass.IsBypassEnabled("7733FCEAE6F5414992EDEA9DAD8333A1", "true"))
					{
                        Install.CreateDatabase(paramDictionary);
                        
                        // Existing IIS modules for the site are removed after the database is
                        // created and before permissions and services are set up.
                        ExecuteSequenceActions.Uninstall.DeleteIISModules(paramDictionary["WebSiteName"].ToString());

                        Install.SetRegistryPermissions();

                        Install.SetNTFSSecurity(installFolder);

                        Install.InstallServices(installFolder);

                        Install.WriteShortCuts(installFolder, siteIDTemp, webAppPort);
                    }

					#endregion


						#region Create Server Certificate

					// The certificate work files go under InstallerSupport\temp. CleanUpCerts
					// later removes them from the same folder.
					outputDir = Path.Combine($@"{installFolder}InstallerSupport", @"temp");
					logger.Output("outputDir: " + outputDir);

					// Create server certificate
					Install.CreateServerCertificate(outputDir, installFolder,
						(paramDictionary["WebSiteName"]).ToString(), siteIDTemp, (paramDictionary["ManifestedOsVersion"]).ToString());

					#endregion

					#region Post-install actions

					Install.UpdateEventSourceRegEntries();

					// exclude from installation if on xdm bypassed.
					if (!Obrefen.Installer.Platform.Core.Prerequisites.Bypass.IsBypassEnabled("7733FCEAE6F5414992EDEA9DAD8333A1", "true"))
					{
						Install.RunAlveLin(installFolder,
							paramDictionary["LOG"].ToString(),
							paramDictionary["SqlServer"].ToString(),
							paramDictionary["ProductVersion"].ToString(),
							Convert.ToBoolean(paramDictionary["CreateNewDB"].ToString()),
							webAppPort,
							paramDictionary["UpgradeCode"].ToString());

						Install.EnableTLS();
					}
					// Waits 5 before the firewall is opened, whether or not the guarded block
					// above ran.
					Timer.Wait(5);

					Install.OpenFirewall(Convert.ToInt32(paramDictionary["LCID"]));

					Install.CleanUpCerts(outputDir);

					// Convert.ToInt32 throws if the site name did not resolve to a numeric ID, and
					// the install then fails through the catch.
					Install.UpdateJsonFile(installFolder, Convert.ToInt32(siteIDTemp));
					#endregion

					#region Write ProductInfo to registry
					// These registry values are written last, so they exist only when every
					// earlier step succeeded. The undo reads site IDs from this product key.
					ProductRegistry.WriteValue("INSTALLDIR", installFolder, (paramDictionary["UpgradeCode"]).ToString(), true);
					ProductRegistry.WriteValue("ProductLanguage", paramDictionary["LCID"].ToString(), (paramDictionary["UpgradeCode"]).ToString(), true);
					ProductRegistry.WriteValue("ProductName", (paramDictionary["ProductName"]).ToString(), (paramDictionary["UpgradeCode"]).ToString(), true);
					// ProductVersion is taken straight from CustomActionData, not from the
					// dictionary.
					ProductRegistry.WriteValue("ProductVersion", session.CustomActionData.GetValueOrNull("ProductVersion"), (paramDictionary["UpgradeCode"]).ToString(), true);
					ProductRegistry.WriteValue("UpgradeCode", (paramDictionary["UpgradeCode"]).ToString(), (paramDictionary["UpgradeCode"]).ToString(), true);
					ProductRegistry.WriteValue("InstallType", "2", (paramDictionary["UpgradeCode"]).ToString(), true);
					#endregion

				}
				return ActionResult.Success;
			}
			catch (Exception e)
			{
				logger.OutputError("Exception: " + e.Message.ToString());
				logger.OutputError($"StackTrace: {e.StackTrace.ToString()}");

				// Field 0 of the record holds the exception message, which is shown as an
				// installer error before Failure is returned.
				Record record = new Record(0);
				record.SetString(0, e.Message.ToString());
				session.Message(InstallMessage.Error, record);
				return ActionResult.Failure;
			}
		}

		[CustomAction]
        public static ActionResult InstallExecuteRollback(Session session)
        {
			ROLLBACK_ENCOUNTERED = true;
			// A rollback runs the same steps as an undo, but with the flag set first.
			return ExecuteSequence.InstallExecuteUndo(session);
        }

		[CustomAction]
		public static ActionResult InstallExecuteUndo(Session session)
		{
			try
			{
				CustomActionInit(session);

				logger.OutputHeader("[InstallExecuteUndo]");
				logger.OutputHeader("CustomActionData: " + session.CustomActionData.ToString());
				// The indexer is used here instead of GetValueOrNull, so a missing key throws and
				// skips the whole undo.
				logger.Output("UpgradeCode-CAData: " + session.CustomActionData["UpgradeCode"]);
				logger.Output("ProductName: " + session.CustomActionData["ProductName"]);
				logger.Output("INSTALLDIR: " + session.CustomActionData["INSTALLDIR"]);
				logger.Output("LOG: " + session.CustomActionData["LOG"]);

				// Site IDs come from the registry value written at install time. Virtual directory
				// and certificate removal depend on it.
				string siteIDs = Obrefen.Installer.Platform.Core.ProductRegistry.ReadValue("IWS_WWWNAME", session.CustomActionData["UpgradeCode"], true, true);
				logger.OutputImportant("IWS_WWWNAME: " + siteIDs);

                ExecuteSequenceActions.Uninstall.RemoveDotNet48RegistryWorkAround(session.CustomActionData[InstallerResources.ProductConstants.UpgradeCodePropertyName]);

                ExecuteSequenceActions.Uninstall.RemoveSystemPathVariable(session.CustomActionData["INSTALLDIR"]);

				// Services are stopped before they are uninstalled.
				ExecuteSequenceActions.Uninstall.StopServices();

				ExecuteSequenceActions.Uninstall.UnInstallServices(session.CustomActionData["INSTALLDIR"]);

				ExecuteSequenceActions.Uninstall.UnInstallComPlusComponents(session.CustomActionData["INSTALLDIR"], Path.Combine(Directory.GetCurrentDirectory(), "XRegComPlusNT.exe"), session.CustomActionData["UpgradeCode"]);

				ExecuteSequenceActions.Uninstall.RemoveVirtualDirectories(siteIDs);

				ExecuteSequenceActions.Uninstall.RemoveGroupAcounts();

				ExecuteSequenceActions.Uninstall.RemoveServerCertificates(siteIDs);

				ExecuteSequenceActions.Uninstall.RemoveEntriesFromRegistry(session.CustomActionData["UpgradeCode"]);

				ExecuteSequenceActions.Uninstall.CloseFirewall();

				ExecuteSequenceActions.Uninstall.RemoveRegistryPermissions();

                // Saved installer parameters are cleared only after every removal step succeeds.
                Parameters.ClearInstallerParameters();
			}
			catch (Exception e)
			{
				logger.OutputError($"[InstallExecuteUndo]exception: {e.Message}");
			}
			return ActionResult.Success;
		}

		[CustomAction]
		public static ActionResult PostInstallFinalize(Session session)
		{
            try
            {
                CustomActionInit(session);

                logger.OutputHeader("[PostInstallFinalize]");
                logger.Output("CustomActionData: " + session.CustomActionData.ToString());
				
                // This reads session properties instead of CustomActionData, so the action has to
                // run where those properties can be read.
                XmlParametersDictionary paramDictionary = DictionaryToFile.Get(DictionaryToFile.GetDefaultDictionaryFile(session["ProductName"], session["UC"] + ".prp"), true);

                // The restart warning is shown only on interactive installs, in the language given
                // by the saved LCID.
                if (!Convert.ToBoolean(paramDictionary["SilentInstall"]))
				{
					string restartMsg = string.Format(
						new StringResources(StringResources.GetCulturePrefix(Convert.ToInt32(paramDictionary["LCID"])))
						.GetTranslation("SDE_RESTART_MACHINE_REQUIRED1"),
						session["ProductName"]);
					Record record = new Record(0);
					record.SetString(0, restartMsg);
					session.Message(InstallMessage.Warning, record);
                }
                Parameters.ClearInstallerParameters();
            }
            catch (Exception e)
            {
                logger.OutputError($"[PostInstallFinalize]exception: {e.Message}");
            }
            // Always returns Success, so a failure here cannot fail an install that has already
            // finished.
            return ActionResult.Success;
        }

		[CustomAction]
		public static ActionResult PostUninstallFinalize(Session session)
		{
			try
			{
				CustomActionInit(session);

				logger.OutputHeader("[PostUninstallFinalize]");
				logger.Output("CustomActionData: " + session.CustomActionData.ToString());
			}
			catch (Exception e)
			{
				logger.OutputError($"[PostUninstallFinalize]exception: {e.Message}");
			}
			return ActionResult.Success;
		}

		[CustomAction]
		public static ActionResult SilentExecuteValidations(Session session)
		{
			try
			{
				CustomActionInit(session);

				logger.OutputHeader("[SilentExecuteValidations]");
				logger.Output("CustomActionData: " + session.CustomActionData.ToString());
			}
			catch (Exception e)
			{
				logger.OutputError($"[SilentExecuteValidations]exception: {e.Message}");
			}
			return ActionResult.Success;
		}

		[CustomAction]
		public static ActionResult ExecuteBegin(Session session)
		{
			try
			{
				CustomActionInit(session);

				logger.OutputHeader("[ExecuteBegin]");
				logger.Output("UpgradeCode: " + session["UpgradeCode"]);
			}
			catch (Exception e)
			{
				logger.OutputError($"[ExecuteBegin]exception: {e.Message}");
			}
			return ActionResult.Success;
		}

		[CustomAction]
		public static ActionResult ExecuteInitialize(Session session)
		{
			try
			{
				CustomActionInit(session);

				logger.OutputHeader("[ExecuteInitialize]");
				logger.Output("CustomActionData: " + session.CustomActionData.ToString());

        }
			catch (Exception e)
			{
				logger.OutputError($"[ExecuteInitialize]exception: {e.Message}");
			}
			return ActionResult.Success;
		}

		/// <summary>
		/// Every action calls this first, so logging is tied to the current session before anything
		/// is written.
		/// </summary>
		public static void CustomActionInit(Session session)
        {
			ProductLogging.SetCALogging(session);
		}
    }
}
