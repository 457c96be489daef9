using System;
using Obrefen.CWW.CWWLib.Objects.ConfigSet;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    /// <summary>
    /// The job accounting updates SmartJobAccountingConfigSet runs for a printer. The accounting and validation choices
    /// are kept in the printer's DeviceAccountingConf, which the DBA jobs (PrinterJobs) and the device import read, and a
    /// device that takes JBA settings gets them as Device.ImportOneDeviceDBASetup sends them; the accounting workflow goes
    /// through the device's job accounting services.
    /// </summary>
    public static class JobAccountingManager
    {
        /// <summary>
        /// Print and walk-up accounting types, validation mode (ValidationModeValue as eValidationModeType), scope
        /// (ValidationScopeValue as ePrintAuthorizationBypass), server (another server when one is named, else this
        /// one) and the communication-failure policy. A compliance check compares the stored values and changes nothing.
        /// </summary>
        public static ConfigSetResults UpdateDevice(int printerID, JobAccountingOpts jobAccountingOpts, JobValidationOpts jobValidationOpts, bool bConfigset, bool bCompCheck, CommunicationSystem comm)
        {
            ConfigSetResults results = new ConfigSetResults();
            DeviceAccountingConfDB db = new DeviceAccountingConfDB(Common.getDSN());
            DeviceAccountingConf conf = db.GetDeviceAccountingConfByPrinterID(printerID);
            ConfigSetResults changes = new ConfigSetResults();

            if (jobAccountingOpts != null && jobAccountingOpts.PrintJobAccountingEnabled)
                changes.Add(Change(DeviceProperty.PrintJobAccountingEnabled, (int)conf.PrintActype, jobAccountingOpts.PrintJobAccountingValue,
                    () => { conf.PrintActype = (DeviceAccountingConf.ePrintAccouningType)jobAccountingOpts.PrintJobAccountingValue; }, bCompCheck));
            if (jobAccountingOpts != null && jobAccountingOpts.WalkUpJobAccountingEnabled)
                changes.Add(Change(DeviceProperty.WalkupJobAccountingEnabled, (int)conf.WalkupType, jobAccountingOpts.WalkUpJobAccountingValue,
                    () => { conf.WalkupType = (DeviceAccountingConf.eWalkupAccountingType)jobAccountingOpts.WalkUpJobAccountingValue; conf.setWalkUpType = true; }, bCompCheck));
            if (jobValidationOpts != null)
            {
                if (jobValidationOpts.ValidationModeEnabled)
                {
                    bool offBox = jobValidationOpts.ValidationModeValue == (int)ConfigSetDeviceAccountingConf.eValidationModeType.Offbox;
                    changes.Add(Change(DeviceProperty.OnOffBoxValidationStatus, conf.OffBoxEnabled, offBox, () => conf.OffBoxEnabled = offBox, bCompCheck));
                }
                if (jobValidationOpts.ValidationScopeEnabled)
                    changes.Add(Change(DeviceProperty.ValidationScope, (int)conf.ValidateWalkUpUsersOnly, jobValidationOpts.ValidationScopeValue,
                        () => conf.ValidateWalkUpUsersOnly = (DeviceAccountingConf.ePrintAuthorizationBypass)jobValidationOpts.ValidationScopeValue, bCompCheck));
                if (jobValidationOpts.ValidationServerEnabled)
                {
                    string server = String.IsNullOrEmpty(jobValidationOpts.OtherValidationServerValue) ? DbaUtil.GetJbaLocalServer() : jobValidationOpts.OtherValidationServerValue;
                    changes.Add(Change(DeviceProperty.ValidationServer, conf.validationServer, server, () =>
                    {
                        conf.setThisServerAsValidationServer = String.IsNullOrEmpty(jobValidationOpts.OtherValidationServerValue);
                        conf.validationServer = server;
                    }, bCompCheck));
                }
                if (jobValidationOpts.CommFailPolicyEnabled)
                    changes.Add(Change(DeviceProperty.CommFailPolicyAcceptJobs, conf.OffboxValidationFailurePolicyAcceptJob, jobValidationOpts.CommFailPolicyAccessValue,
                        () => conf.OffboxValidationFailurePolicyAcceptJob = jobValidationOpts.CommFailPolicyAccessValue, bCompCheck));
            }

            if (bCompCheck || changes.Count == 0)
            {
                results.Add(changes);
                return results;
            }

            conf.printerID = printerID;
            db.SetDeviceAccountingConfByPrinterID(conf);

            // A JBA device takes the settings now; any other device gets them from the stored configuration.
            bool sent = true;
            if (DbaUtil.IsJbaCapable(conf))
            {
                string ipAddress = new Printer(printerID).p_ipAddress;
                DeviceAccountingProtocolSettings protocolSettings = DbaUtil.EvaluateDeviceAccountingProtocolSettings(ipAddress, conf);
                Discovery.ConfigSet.JobAccounting.JbaDeviceSettings.JbaDeviceTypeEnum jbaDeviceType = DbaUtil.GetJbaDeviceTypeForPrinter(printerID);
                StandardJobAccountingService jbaService = new StandardJobAccountingService(ipAddress, jbaDeviceType, protocolSettings.useHttps, protocolSettings.serverPort, DbaUtil.GetDeviceHttpConfigurationsForDevice);
                bool setAccounting = conf.PrintActype == DeviceAccountingConf.ePrintAccouningType.DeviceBasedAccounting
                    || conf.WalkupType == DeviceAccountingConf.eWalkupAccountingType.DeviceBasedAccounting;
                sent = jbaService.InitializeDevice(true, DbaUtil.GetAttributesToBeConfiguredOnDevice(jbaDeviceType, setAccounting, conf), false);
            }
            foreach (ConfigSetResult change in changes)
                results.Add(DevicePropertyHistoryHelper.CreateSuccessOrFailedResult((DeviceProperty)change.DevicePropertyID, sent, change.OldValue, change.NewValue));
            return results;
        }

        /// <summary>
        /// The accounting workflow of the device: the print and walk-up accounting modes go to its job accounting
        /// services, which are then checked (bCompCheck) or applied once; with neither mode set the device is not contacted.
        /// </summary>
        public static ConfigSetResults UpdateDeviceAccountWorkFlow(int printerID, JobAccountingOpts jobAccountingOpts, ref JobAccountingServices jobAccountingServices, bool bConfigset, bool bCompCheck, CommunicationSystem comm)
        {
            ConfigSetResults results = new ConfigSetResults();
            bool update = false;
            if (jobAccountingOpts.PrintJobAccountingEnabled)
            {
                jobAccountingServices.PrintJobAccounting = jobAccountingOpts.PrintJobAccountingValue;
                update = true;
            }
            if (jobAccountingOpts.WalkUpJobAccountingEnabled)
            {
                jobAccountingServices.WalkUpJobAccounting = jobAccountingOpts.WalkUpJobAccountingValue;
                update = true;
            }
            if (update)
                results.Add(bCompCheck ? jobAccountingServices.CheckCompliance() : jobAccountingServices.Apply());
            return results;
        }

        /// <summary>A stored value and the requested one as a result; outside a compliance check the change is made.</summary>
        private static ConfigSetResult Change(DeviceProperty property, object oldValue, object newValue, Action apply, bool bCompCheck)
        {
            if (bCompCheck)
                return Equals(oldValue, newValue) ? DevicePropertyHistoryHelper.CreateSuccessResult(property, oldValue, newValue)
                    : DevicePropertyHistoryHelper.CreateNotCompliantResult(property, oldValue, newValue);
            apply();
            return DevicePropertyHistoryHelper.CreateSuccessResult(property, oldValue, newValue);
        }
    }
}
