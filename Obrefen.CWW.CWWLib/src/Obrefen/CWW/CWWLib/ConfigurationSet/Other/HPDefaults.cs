using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;

using System.Collections.Generic;

using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Other
{
    [Serializable()]
    [XmlInclude(typeof(HPDefaults))]
    public class HPDefaults : HPDefaultsBase
    {
        #region Structures

        /// <summary>
        /// Pairs a tray index with the media type names available to that tray.
        /// </summary>
        public struct TrayMediaTypes
        {
            public int TrayIndex;
            public List<string> MediaTypesList;
        }
        #endregion

        #region private members

        private PrinterServicesService _PrinterServicesService=null;
        int _TrayCount = 0;
        List<string> _Tray1MediaSizes = new List<string>();
        List<TrayMediaTypes> _TrayMediaTypes = new List<TrayMediaTypes>();
        List<int> _PowerSaverDefaultTimeoutsInSeconds = null;
        #endregion

        #region Constructor(s)

        public HPDefaults(long printerID, PrinterServicesService printerServicesService, CommunicationSystem comm)
        {
            base.mCommunicationSystem = comm;
            PrinterID = printerID;
            _PrinterServicesService = printerServicesService;
            // Settings are pulled from the device only for Hewlett-Packard printers. For any other
            // manufacturer, the fields keep their initial values.
            if (ManufacturerType == ManufacturerType.Hewlett_Packard)
               LoadFromDevice ();
        }

        /// <summary>
        ///   This constructor is used by the Ports Sharing UI
        /// </summary>
        /// <param name="hpDefaultsID"></param>
        /// <param name="comm"></param>
        ///
        public HPDefaults (Guid hpDefaultsID, CommunicationSystem comm) : base (hpDefaultsID)
        {
            // Six trays are assumed here because this path does not read trays from the device.
            _TrayCount = 6;
            base.mCommunicationSystem = comm;
        }

        /// <summary>
        ///   This constructor is used when copying a configuration set from a policy.
        /// </summary>
        /// <param name="comm"></param>
        ///
        public HPDefaults (CommunicationSystem comm, int policyID)
            :
            base (policyID)
        { 
            // Six trays are assumed here because a policy copy does not read trays from the
            // device.
            _TrayCount = 6;
            base.mCommunicationSystem = comm;
        }

        /// <summary>
        /// Copy used by policy
        /// </summary>
        public override void Copy()
        {
            // The copy gets a new identifier of its own before base.Copy runs, so it does not
            // share the source set's HPDefaultsID.
            this.HPDefaultsID = Guid.NewGuid();

            base.Copy();
        }
        #endregion

        #region Properties
        protected override void SaveToDevice()
        {
           // The result of the apply is kept in ConfigSetApplyResult so callers can inspect the
           // outcome afterwards.
           ConfigSetApplyResult = OtherManager.HPDefaultsUpdateDevice(this, ref _PrinterServicesService, false, false);
        }

        protected override void LoadFromDevice()
        {
            // Falls back to the PrinterServicesService property when no service was passed in. If
            // both are null, nothing is read and every setting keeps its current value.
            if (_PrinterServicesService == null)
                _PrinterServicesService = PrinterServicesService;

            if (_PrinterServicesService != null)
            {
                #region Copy Defaults Service

                CopyDefaultService copyService = _PrinterServicesService.CopyDefaultService;

                // Every setting follows the same rule. The Enabled flag mirrors whether the device
                // supports the setting, and the value is read only when it is supported. An
                // unsupported setting keeps its previous value, so only the Enabled flag tells
                // whether that value came from the device.
                _CopyJobAutoInterruptEnabled = copyService.CopyJobAutoInterruptIsSupported;
                if (_CopyJobAutoInterruptEnabled)
                    _CopyJobAutoInterruptValue = copyService.CopyJobAutoInterrupt;

                _CopyJobScanAheadEnabled = copyService.CopyJobScanAheadIsSupported;
                if (_CopyJobScanAheadEnabled)
                    _CopyJobScanAheadValue = copyService.CopyJobScanAhead;

                _DefaultCopierCopiesEnabled = copyService.DefaultCopierCopiesIsSupported;
                if (_DefaultCopierCopiesEnabled)
                    _DefaultCopierCopiesValue = copyService.DefaultCopierCopies;

                _DefaultCopyCollationEnabled = copyService.DefaultCopyCollationIsSupported;
                if (_DefaultCopyCollationEnabled)
                    _DefaultCopyCollationValue = copyService.DefaultCopyCollation;

                _DefaultCopyOutputMediaSizeEnabled = copyService.DefaultCopyOutputMediaSizeIsSupported;
                if (_DefaultCopyOutputMediaSizeEnabled)
                    _DefaultCopyOutputMediaSizeValue = (int)copyService.DefaultCopyOutputMediaSize;

                _DefaultEdgeToEdgeSettingEnabled = copyService.DefaultEdgeToEdgeSettingIsSupported;
                if (_DefaultEdgeToEdgeSettingEnabled)
                    _DefaultEdgeToEdgeSettingValue = copyService.DefaultEdgeToEdgeSetting;

                _DefaultNumberSidesEnabled = copyService.DefaultNumberOfSidesIsSupported;
                if (_DefaultNumberSidesEnabled)
                   _DefaultNumberSidesValue = (int) copyService.DefaultNumberOfSides;

                _DefaultOriginalContentEnabled = copyService.DefaultOriginalContentIsSupported;
                if (_DefaultOriginalContentEnabled)
                    _DefaultOriginalContentValue = (int) copyService.DefaultOriginalContent;

                _HoldOffPrintJobsDuringCopyEnabled = copyService.HoldOffPrintJobsDuringCopyIsSupported;
                if (_HoldOffPrintJobsDuringCopyEnabled)
                    _HoldOffPrintJobsDuringCopyValue = copyService.HoldOffPrintJobsDuringCopy;

                _HoldOffTimeEnabled = copyService.HoldOffPrintJobsTimeIsSupported;
                if (_HoldOffTimeEnabled)
                    _HoldOffTimeValue = copyService.HoldOffPrintJobsTime;

                _InterruptCopyJobsEnabled = copyService.InterruptCopyJobsIsSupported;
                if (_InterruptCopyJobsEnabled)
                    _InterruptCopyJobsValue = copyService.InterruptCopyJobs;

                _ResetCopySendTimeoutEnabled = copyService.ResetCopySendTimeoutInSecondsIsSupported;
                if (_ResetCopySendTimeoutEnabled)
                    _ResetCopySendTimeoutValue = copyService.ResetCopySendTimeoutInSeconds;

                _ResetCopyTimeoutEnabled = copyService.ResetCopyTimeoutInSecondsIsSupported;
                if (_ResetCopyTimeoutEnabled)
                    _ResetCopyTimeoutValue = copyService.ResetCopyTimeoutInSeconds;


                #endregion

                #region Print Job Default Service

                PrintJobDefaultService printJobDefaultService = _PrinterServicesService.PrintJobDefaultService;

                _DefaultNumberCopiesEnabled = printJobDefaultService.DefaultNumberOfCopiesIsSupported;
                if (_DefaultNumberCopiesEnabled)
                    _DefaultNumberCopiesValue = printJobDefaultService.DefaultNumberOfCopies;

                _EconomodeEnabled = printJobDefaultService.EconoModeIsSupported;
                if (_EconomodeEnabled)
                    _EconomodeValue = (printJobDefaultService.EconoMode == EnumEconoMode.ON) ? true : false;

                _HighCapacityOutputModeEnabled = printJobDefaultService.HighCapacityOutputModeIsSupported;
                if (_HighCapacityOutputModeEnabled)
                    _HighCapacityOutputModeValue = (int)printJobDefaultService.HighCapacityOutputMode;

                _JobRetentionEnabled = printJobDefaultService.JobRetentionIsSupported;
                if (_JobRetentionEnabled)
                    _JobRetentionValue = printJobDefaultService.JobRetention;

                _JobStorageLimitEnabled = printJobDefaultService.JobStorageLimitIsSupported;
                if (_JobStorageLimitEnabled)
                    _JobStorageLimitValue = printJobDefaultService.JobStorageLimit;

                _DuplexBindingEnabled = printJobDefaultService.DuplexBindingIsSupported;
                if (_DuplexBindingEnabled)
                   _DuplexBindingValue = (int) printJobDefaultService.DuplexBinding;

                _DuplexBlankPagesEnabled = printJobDefaultService.DuplexBlankPagesIsSupported;
                if (_DuplexBlankPagesEnabled)
                    _DuplexBlankPagesValue = (int)printJobDefaultService.DuplexBlankPages;

                _PowerSaverTimeoutEnabled = printJobDefaultService.PowerSaveTimeoutInSecondsIsSupported;
                if (_PowerSaverTimeoutEnabled)
                    _PowerSaverTimeoutValue = SelectClosestPowerSaverValue (printJobDefaultService.PowerSaveTimeoutInSeconds);

                _SuppressBlankPagesEnabled = printJobDefaultService.SuppressBlankPagesIsSupported;
                if (_SuppressBlankPagesEnabled)
                    _SuppressBlankPagesValue = printJobDefaultService.SuppressBlankPages;

                #endregion

                #region File System Default

                FileSystemDefaultService fileSystemDefaultService = _PrinterServicesService.FileSystemDefaultService;

                _FileSystemExternalAccessEnabled = fileSystemDefaultService.ExternalAccessMethodIsSupported;

                _FileSystemExternalAccessPJLEnabled = fileSystemDefaultService.ExternalAccessMethodIsSupported;
                // ExternalAccessMethod is a combination of flags. Each access method is tested on
                // its own by masking its bit. For example, a value holding both PJL and NFS sets
                // both of those flags to true and the others to false. All four Enabled flags
                // share the single ExternalAccessMethodIsSupported result, and the values are read
                // whether or not it is supported.
                _FileSystemExternalAccessPJLValue = (((int)fileSystemDefaultService.ExternalAccessMethod & (int)ExternalMethod.PJL) == (int)ExternalMethod.PJL) ? true : false;

                _FileSystemExternalAccessNFSEnabled = fileSystemDefaultService.ExternalAccessMethodIsSupported;
                _FileSystemExternalAccessNFSValue = (((int)fileSystemDefaultService.ExternalAccessMethod & (int)ExternalMethod.NFS) == (int)ExternalMethod.NFS) ? true : false;

                _FileSystemExternalAccessPMLEnabled = fileSystemDefaultService.ExternalAccessMethodIsSupported;
                _FileSystemExternalAccessPMLValue = (((int)fileSystemDefaultService.ExternalAccessMethod & (int)ExternalMethod.PML) == (int)ExternalMethod.PML) ? true : false;

                _FileSystemExternalAccessPostScriptEnabled = fileSystemDefaultService.ExternalAccessMethodIsSupported;
                _FileSystemExternalAccessPostScriptValue = (((int)fileSystemDefaultService.ExternalAccessMethod & (int)ExternalMethod.Postscript) == (int)ExternalMethod.Postscript) ? true : false;

                _SecureFileEraseModeEnabled = fileSystemDefaultService.SecureFileEraseModeIsSupported;
                if (_SecureFileEraseModeEnabled)
                    _SecureFileEraseModeValue = (int)fileSystemDefaultService.SecureFileEraseMode;

                #endregion

                #region Output Tray Default


                #region All Trays

                OutputTrayDefaultCollection trayDefaults = _PrinterServicesService.OutputTrayDefaults;
                // _TrayCount is overwritten only when the device reports at least one tray.
                // Otherwise it keeps whatever the constructor left: 0 after the device
                // constructor, 6 after the other two.
                if (trayDefaults.DefaultOutPutTrays.Count > 0)
                {
                    _TrayCount = trayDefaults.DefaultOutPutTrays.Count;
                    foreach (System.Collections.Generic.KeyValuePair<int, OutputTrayDefault> tray in trayDefaults.DefaultOutPutTrays)
                    {
                        // Build list of all available media types for each tray
                        TrayMediaTypes trayMedia = new TrayMediaTypes { TrayIndex = tray.Value.TrayIndex, MediaTypesList = new List<string>() };
                        _TrayMediaTypes.Add(trayMedia);
                        foreach (var item in trayDefaults.SupportedMediaTypeCollection.SupportedMediaTypes)
                        {
                            if (trayDefaults.SupportedMediaTypeCollection.SupportedMediaTypes[item.Key].MediaTypeEnabled)
                            {
                                trayMedia.MediaTypesList.Add(trayDefaults.SupportedMediaTypeCollection.SupportedMediaTypes[item.Key].MediaType);
                            }
                        }

                       // Set the defaults of each tray
                        switch (tray.Value.TrayIndex)
                        {
                            case 1:
                                {
                                    _Tray1MediaSizeEnabled = trayDefaults.DefaultOutPutTraysSupported;
                                    if (_Tray1MediaSizeEnabled)
                                        _Tray1MediaSizeValue = (int)tray.Value.DefaultMediaSize;

                                    _Tray1MediaTypeEnabled = trayDefaults.DefaultOutPutTraysSupported;
                                    if (_Tray1MediaTypeEnabled)
                                        _Tray1MediaTypeValue = (tray.Value.DefaultMediaType != null) ? tray.Value.DefaultMediaType : _Tray1MediaTypeValue;
                                }
                                break;
                            case 2:
                                {
                                    _Tray2MediaTypeEnabled = trayDefaults.DefaultOutPutTraysSupported;
                                    if (_Tray2MediaTypeEnabled)
                                        _Tray2MediaTypeValue = (tray.Value.DefaultMediaType != null) ? tray.Value.DefaultMediaType : _Tray2MediaTypeValue;
                                }
                                break;
                            case 3:
                                {
                                    _Tray3MediaTypeEnabled = trayDefaults.DefaultOutPutTraysSupported;
                                    if (_Tray3MediaTypeEnabled)
                                        _Tray3MediaTypeValue = (tray.Value.DefaultMediaType != null) ? tray.Value.DefaultMediaType : _Tray3MediaTypeValue;
                                }
                                break;
                            case 4:
                                {
                                    _Tray4MediaTypeEnabled = trayDefaults.DefaultOutPutTraysSupported;
                                    if (_Tray4MediaTypeEnabled)
                                        _Tray4MediaTypeValue = (tray.Value.DefaultMediaType != null) ? tray.Value.DefaultMediaType : _Tray4MediaTypeValue;
                                }
                                break;
                            case 5:
                                {
                                    _Tray5MediaTypeEnabled = trayDefaults.DefaultOutPutTraysSupported;
                                    if (_Tray5MediaTypeEnabled)
                                        _Tray5MediaTypeValue = (tray.Value.DefaultMediaType != null) ? tray.Value.DefaultMediaType : _Tray5MediaTypeValue;
                                }
                                break;
                            case 6:
                                {
                                    _Tray6MediaTypeEnabled = trayDefaults.DefaultOutPutTraysSupported;
                                    if (_Tray6MediaTypeEnabled)
                                        _Tray6MediaTypeValue = (tray.Value.DefaultMediaType != null) ? tray.Value.DefaultMediaType : _Tray6MediaTypeValue;
                                }
                                break;
                        }


                    }

                }

                #endregion

                #endregion

                #region Web Server Default

                WebServerDefaultService webServerDefaultService = _PrinterServicesService.WebServerDefaultService;

                _OutgoingMailEnabled = webServerDefaultService.OutgoingMailIsSupported;
                if (_OutgoingMailEnabled)
                    _OutgoingMailValue = webServerDefaultService.OutgoingMail;

                _IncomingMailEnabled = webServerDefaultService.IncomingMailIsSupported;
                if (_IncomingMailEnabled)
                    _IncomingMailValue = webServerDefaultService.IncomingMail;

                _CancelJobButtonEnabled = webServerDefaultService.CancelJobButtonIsSupported;
                if (_CancelJobButtonEnabled)
                    _CancelJobButtonValue = webServerDefaultService.CancelJobButton;

                _GoButtonEnabled = webServerDefaultService.GoButtonIsSupported;
                if (_GoButtonEnabled)
                    _GoButtonValue = webServerDefaultService.GoButton;

                _CommandInvokeEnabled = webServerDefaultService.CommandInvokeIsSupported;
                if (_CommandInvokeEnabled)
                    _CommandInvokeValue = webServerDefaultService.CommandInvoke;

                _CommandDownloadEnabled = webServerDefaultService.CommandDownloadIsSupported;
                if (_CommandDownloadEnabled)
                    _CommandDownloadValue = webServerDefaultService.CommandDownload;

                _CommandLoadAndExecuteEnabled = webServerDefaultService.CommandLoadAndExecuteIsSupported;
                if (_CommandLoadAndExecuteEnabled)
                    _CommandLoadAndExecuteValue = webServerDefaultService.CommandLoadAndExecute;

                _ContinueButtonEnabled = webServerDefaultService.ContinueButtonIsSupported;
                if (_ContinueButtonEnabled)
                    _ContinueButtonValue = webServerDefaultService.ContinueButton;

                _PrintServiceEnabled = webServerDefaultService.PrintServicesIsSupported;
                if (_PrintServiceEnabled)
                    _PrintServiceValue = webServerDefaultService.PrintServices;

                #endregion

                #region Printer Error Handling Service

                PrinterErrorHandlingService printerErrorHandling = _PrinterServicesService.PrinterErrorHandlingService;

                _AutoContinueNonCriticalErrorEnabled = printerErrorHandling.AutoContinueAfterNonCriticalErrorIsSupported;
                if (_AutoContinueNonCriticalErrorEnabled)
                    _AutoContinueNonCriticalErrorValue = printerErrorHandling.AutoContinueAfterNonCriticalError;

                _CriticalErrorHandlingEnabled = printerErrorHandling.CriticalErrorHandlingIsSupported;
                if (_CriticalErrorHandlingEnabled)
                    _CriticalErrorHandlingValue = (int)printerErrorHandling.CriticalErrorHandling;

                _SuppliesReplacementEnabled = printerErrorHandling.SuppliesReplacementActionIsSupported;
                if (_SuppliesReplacementEnabled)
                    _SuppliesReplacementValue = (int)printerErrorHandling.SuppliesReplacementAction;

                // This group counts as available when either the timeout action or the wait time
                // is supported. Each of those two sub-settings is still gated by its own support
                // flag below.
                _AutoContinueMediaTypeNotAvailableEnabled = printerErrorHandling.AutoContinueTimeOutActionIsSupported || printerErrorHandling.AutoContinueTimeOutWaitInMinutesIsSupported;
                _AutoContinueTimeoutBeforeContinueEnabled = printerErrorHandling.AutoContinueTimeOutWaitInMinutesIsSupported;
                if (_AutoContinueTimeoutBeforeContinueEnabled)
                    _AutoContinueTimeoutBeforeContinueValue = (int)printerErrorHandling.AutoContinueTimeOutWaitInMinutes;

                _AutoContinueActionEnabled = printerErrorHandling.AutoContinueTimeOutActionIsSupported;
                if (_AutoContinueActionEnabled)
                    _AutoContinueActionValue = (int)printerErrorHandling.AutoContinueTimeOutAction;

                _JobHoldTimeoutEnabled = printerErrorHandling.JobJoldHoldTimeoutInHoursIsSupported;
                if (_JobHoldTimeoutEnabled)
                    _JobHoldTimeoutValue = (int)printerErrorHandling.JobJoldHoldTimeoutInHours;

                _JamRecoveryEnabled = printerErrorHandling.JamRecoveryIsSupported;
                if (_JamRecoveryEnabled)
                    _JamRecoveryValue = (int)printerErrorHandling.JamRecovery;

                #endregion



            }
        }
        public List<int> PowerSaverDefaultTimeoutsInSeconds
        {
            get
            {
                // The list is built once per instance on first read and then reused. Callers
                // receive the same list object, so anything they add or remove changes later
                // rounding.
                if (_PowerSaverDefaultTimeoutsInSeconds == null)
                {
                    _PowerSaverDefaultTimeoutsInSeconds = new List<int>();
                    // The entries must stay in ascending order because
                    // SelectClosestPowerSaverValue returns the first entry at or above the input.
                    _PowerSaverDefaultTimeoutsInSeconds.Add (0);       /* disable power save */
                    _PowerSaverDefaultTimeoutsInSeconds.Add (10);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (60);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (900);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (1200);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (1800);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (2700);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (3600);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (5400);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (7200);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (10800);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (14400);
                    _PowerSaverDefaultTimeoutsInSeconds.Add (28800);
                }
                return _PowerSaverDefaultTimeoutsInSeconds;
            }
        }

        /// <summary>
        ///   Returns the smallest existing timeout value that is not below the given value
        /// </summary>
        /// <param name="valueInSeconds"></param>
        /// <returns></returns>
        /// 
        public int SelectClosestPowerSaverValue(int valueInSeconds)
        {
            int returnValue = 0;
            int prevTimeoutValue = 0;
            int selectedTimeoutValue = 0;

            if (valueInSeconds <= 0)
                return returnValue;

            else
            {
                /////Lets find the closest value
                foreach (int timeout in PowerSaverDefaultTimeoutsInSeconds)
                {
                    // This check depends on the list being in ascending order. A value is matched
                    // only against the first entry that is not below it, so the first hit is the
                    // smallest step that covers the value.
                    if (valueInSeconds > prevTimeoutValue)
                    {

                        if (valueInSeconds <= timeout)
                        {
                            selectedTimeoutValue = timeout;
                            return selectedTimeoutValue;
                        }
                    }
                    prevTimeoutValue = timeout;
                }
                // No step covers the value, so it is passed through as is rather than clamped to
                // the largest entry.
                returnValue = valueInSeconds;
            }
            return returnValue;
        }

        #region Tray1 Media Size
        
        /// <summary>
        ///   Returns the number of output trays
        /// </summary>
        public int TrayCount
        {
            // This is 0 until a device load reports trays, or 6 when the set was built through the
            // sharing or policy constructors.
            get { return _TrayCount; }

        }
        public List<string> Tray1MediaSizes
        {
            // This list is created empty, and no code in this class fills it.
            get { return _Tray1MediaSizes; }
        }
        public List<TrayMediaTypes> TrayMediaTypesList
        {
            // There is one entry per tray seen during loading, and the list grows with each
            // repeated load.
            get { return _TrayMediaTypes; }
        }

        #endregion

        #region Reset Copy Send Timeout

        public virtual bool ResetCopySendTimeoutEnabled
        {
            get { return _ResetCopySendTimeoutEnabled; }
            set
            {
                // _Changed only ever goes from false to true here. Once it is set, later
                // assignments leave it set even if they restore the original value. It becomes
                // true only when the new value differs from the stored one.
                _Changed = (!_Changed) ? !value.Equals (_ResetCopySendTimeoutEnabled) : _Changed;
                _ResetCopySendTimeoutEnabled = value;
            }
        }

        public virtual int ResetCopySendTimeoutValue
        {
            get { return _ResetCopySendTimeoutValue; }
            set
            {
                // Same rule as above: assigning an equal value does not mark the set as changed.
                _Changed = (!_Changed) ? !value.Equals (_ResetCopySendTimeoutValue) : _Changed;
                _ResetCopySendTimeoutValue = value;
            }
        }

        #endregion

        #region Reset Copy Timeout

        public virtual bool ResetCopyTimeoutEnabled
        {
            get { return _ResetCopyTimeoutEnabled; }
            set
            {
                // Same rule: _Changed is latched once set and is raised only by a differing value.
                _Changed = (!_Changed) ? !value.Equals (_ResetCopyTimeoutEnabled) : _Changed;
                _ResetCopyTimeoutEnabled = value;
            }
        }

        public virtual int ResetCopyTimeoutValue
        {
            get { return _ResetCopyTimeoutValue; }
            set
            {
                // Same rule: _Changed is latched once set and is raised only by a differing value.
                _Changed = (!_Changed) ? !value.Equals (_ResetCopyTimeoutValue) : _Changed;
                _ResetCopyTimeoutValue = value;
            }
        }

        #endregion

        #endregion

    }
}
