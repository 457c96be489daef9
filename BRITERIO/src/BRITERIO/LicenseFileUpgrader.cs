using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Support;
using BRITERIO.SecurityProviders;

namespace BRITERIO
{
    public class LicenseFileUpgrader
    {
        private const string RobocopyArgumentsFormat = "\"{0}\" \"{1}\" /MIR /COPYALL";

        private readonly Guid _upgradeGuid;
        private readonly Byte _sourceVersionNumber;
        private readonly Byte _destinationVersionNumber;
        private readonly HardwareID _hardwareId;

        private readonly String _basePath;
        private readonly String _licensePath;
        private readonly String _backupPath;

        private Boolean _backupPerformed;

        public LicenseFileUpgrader(Guid upgradeGuid, Byte sourceVersionNumber, Byte destinationVersionNumber)
        {
            Log.CurrentLog.Output("UpgradeGuid = " + upgradeGuid);
            Log.CurrentLog.Output("Source Version # = " + sourceVersionNumber);
            Log.CurrentLog.Output("Destination Version # = " + destinationVersionNumber);

            _upgradeGuid = upgradeGuid;
            _sourceVersionNumber = sourceVersionNumber;
            _destinationVersionNumber = destinationVersionNumber;
            _hardwareId = new HardwareID();
            _basePath = Path.Combine(RegX.GetCommonProgramFilesFolder(), "Obrefen");
            _licensePath = Path.Combine(_basePath, new Regex(@"[\s-{}]").Replace(upgradeGuid.ToString(), string.Empty));
            Log.CurrentLog.Output("_licensePath = '" + _licensePath + "'");

            _backupPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Log.CurrentLog.Output("_backupPath = '" + _backupPath + "'");
        }

        /// <summary>
        /// Upgrades the stored license files from the source format to the destination format,
        /// taking a robocopy backup first and copying it back if any step fails.
        /// </summary>
        public void Upgrade()
        {
            Boolean upgradeNeeded = CheckIfUpgradeNeeded();
            if (!upgradeNeeded)
            {
                Log.CurrentLog.Output("Upgrade not needed; versions already match");
                // The version file is rewritten even when no upgrade is needed.
                WriteVersionFile();
            }
            else
            {
                Boolean upgradeSuccessfull = false;
                
                // The backup has to finish before any file is rewritten, so that a rollback can
                // restore the original state.
                BackupExistingLicenses();
                try
                {
                    UpgradeRegBinder<ObrefenCRMID>("21EFE3D1923D41919EE7001161D8F1");
                    UpgradeRegBinder<ObrefenV2CRMID>("421E6D0077774b20B396BF92688A38");
                    UpgradeRegBinder<ClientLicense.BRITERIOCounter>("62F130A7846845970EA49059C16404");
                    UpgradeRegBinder<ClientLicense.BRITERIOCounter>("8111D7475674418F5EDF5FE7E06177");
                    UpgradeRegBinder<Key>("F152EF288C12028E88CC9726FC4EC");
                    UpgradeRegBinder<ClientLicense.LockKeyPairBinder>("ULK543425345344325D94B98B398082");

                    ClientLicense clientLicense = new ClientLicense();
                    // A fetch after the conversion checks that the upgraded files load; if it
                    // throws, the catch block rolls back.
                    clientLicense.FetchLock(0, _upgradeGuid.ToString(), DateTime.Now - TimeSpan.FromDays(10), true);

                    WriteVersionFile();
                    upgradeSuccessfull = true;
                }
                catch (Exception ex)
                {
                    Log.CurrentLog.Output("Exception Message: " + ex.Message);
                    Log.CurrentLog.Output("Exception StackTrace: " + ex.StackTrace);

                    if (_backupPerformed)
                    {
                        RollbackLicenses();
                        // After a rollback the flag is set to true so that the finally block
                        // deletes the backup; the exception is still rethrown.
                        upgradeSuccessfull = true;
                    }

                    throw;
                }
                finally
                {
                    if (upgradeSuccessfull)
                    {
                        RemoveBackupLicenses();
                    }
                }
            }
        }

        private Boolean CheckIfUpgradeNeeded()
        {
            VersionFile versionFile = new VersionFile(_upgradeGuid);
            // Upgrade is skipped only if the version file exists and both its lock and key
            // versions match the destination.
            Boolean versionsTheSame = versionFile.LockVersion == _destinationVersionNumber && versionFile.KeyVersion == SecurityFactory.GetKeyVersionForLockVersion(_destinationVersionNumber);
            Boolean upgradeNeeded = !versionFile.Exists || !versionsTheSame;

            Log.CurrentLog.Output("Upgrade needed? " + upgradeNeeded);
            return upgradeNeeded;
        }

        private void WriteVersionFile()
        {
            VersionFile versionFile =
                new VersionFile(_upgradeGuid)
                {
                    LockVersion = _destinationVersionNumber,
                    KeyVersion = SecurityFactory.GetKeyVersionForLockVersion(_destinationVersionNumber)
                };
            versionFile.Write();
        }

        private void UpgradeRegBinder<T>(String keyName) where T : RegBinder
        {
            // This one key name lives in the base folder; every other key lives in the folder
            // named after the dash-free GUID.
            String basePath = (keyName == "421E6D0077774b20B396BF92688A38") ? _basePath : _licensePath;
            String fileName = basePath + Path.DirectorySeparatorChar + @"XLM" + keyName + ".bin";

            if (!File.Exists(fileName))
            {
                Log.CurrentLog.Output("Warning: license file '" + fileName + "' not found.");
                return;
            }

            try
            {
                Log.CurrentLog.Output("Upgrading '" + fileName + "'");

                // Key files use the key version that matches the lock version; all other binders
                // use the lock version directly.
                Byte sourceVersionNumber = (typeof (T) == typeof (Key)) ? SecurityFactory.GetKeyVersionForLockVersion(_sourceVersionNumber) : _sourceVersionNumber;
                T oldRegBinder = RegBinder.UnBind<T>(basePath, keyName, _hardwareId, sourceVersionNumber);

                Byte destinationVersionNumber = (typeof (T) == typeof (Key)) ? SecurityFactory.GetKeyVersionForLockVersion(_destinationVersionNumber) : _destinationVersionNumber;

                RegBinder.Bind<T>(oldRegBinder, destinationVersionNumber);
            }
            catch (XLMException ex)
            {
                // A missing old CRMID store under this name is tolerated; any other XLM error
                // stops the upgrade.
                if (keyName == "21EFE3D1923D41919EE7001161D8F1" && ex.ErrorNumber == XLMException.XLMErrorType.CRMIDKeyLicenseCodeStorageMissing)
                {
                    Log.CurrentLog.Output("... old license file not found");
                }
                else
                {
                    Log.CurrentLog.Output("ERROR: " + ex.Message);
                    throw;
                }
            }
        }

        private void BackupExistingLicenses()
        {
            if (!Directory.Exists(_backupPath))
            {
                Directory.CreateDirectory(_backupPath);
            }

            // /MIR mirrors the folder, so the restore in RollbackLicenses also deletes any files
            // created during the upgrade.
            String arguments = String.Format(RobocopyArgumentsFormat, _basePath, _backupPath);
            Log.CurrentLog.Output("'robocopy' arguments = '" + arguments + "'");
            ExecuteCommand("robocopy", arguments);
            // Set only after robocopy returns, so a failed backup never leads to a rollback.
            _backupPerformed = true;
        }

        private void RollbackLicenses()
        {
            try
            {
                String arguments = String.Format(RobocopyArgumentsFormat, _backupPath, _basePath);
                Log.CurrentLog.Output("'robocopy' arguments = '" + arguments + "'");
                ExecuteCommand("robocopy", arguments);
            }
            catch
            {
                Log.CurrentLog.Output("!!! UNABLE TO ROLLBACK THE LICENSE FILES !!!");
                throw;
            }
        }

        private void RemoveBackupLicenses()
        {
            try
            {
                // Errors while deleting the backup are ignored, so cleanup never hides the upgrade
                // result.
                String arguments = string.Format(@"/D /C rmdir /S /Q ""{0}""", _backupPath);
                Log.CurrentLog.Output("'cmd' arguments = '" + arguments + "'");
                ExecuteCommand("cmd", arguments);
            }
            catch
            {
            }
        }

        private void ExecuteCommand(String command, String arguments)
        {
            // The process is started with the "runAs" verb. Each command is waited on, then
            // followed by a short pause before the next file operation.
            ProcessStartInfo startInfo = new ProcessStartInfo { Arguments = arguments, CreateNoWindow = true, FileName = command, Verb = "runAs", WindowStyle = ProcessWindowStyle.Hidden };
            Process.Start(startInfo).WaitForExit();
            Thread.Sleep(200);
        }
    }
}
