using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Other;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Printer defaults user control - declarations in .Designer file
    /// </summary>
	public partial class Devices_ConfigSets_Other_HPDefaults_PrinterDefaultsCtrl : CWWConfigSetBaseCtrl
    {
		
        #region methods

        /// <summary>
        /// Fills the drop-downs once per request during Init, before view state and postback data
        /// are applied, so the posted selection can match an existing item.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Each item's value is the enum cast to int and then to text. GetValues parses it back
            // with int.Parse, so these values must stay numeric.
            _DdHighCapacityOutputMode.AddItem(new ListItem("SDE_MAILBOX", ((int)(HpPrinterDefaults.HighCapacityOutputModeEnum.MailBox)).ToString()), true);
            _DdHighCapacityOutputMode.AddItem(new ListItem("SDE_STACKER", ((int)(HpPrinterDefaults.HighCapacityOutputModeEnum.Stacker)).ToString()),true);
            _DdHighCapacityOutputMode.AddItem(new ListItem("SDE_SEPARATOR", ((int)(HpPrinterDefaults.HighCapacityOutputModeEnum.Separator)).ToString()),true);
            _DdHighCapacityOutputMode.AddItem(new ListItem("SDE_COLLATOR", ((int)(HpPrinterDefaults.HighCapacityOutputModeEnum.Collator)).ToString()),true);
            _DdHighCapacityOutputMode.AddItem(new ListItem("SDE_FUNCTION_SEPARATOR", ((int)(HpPrinterDefaults.HighCapacityOutputModeEnum.FunctionSeparator)).ToString()),true);

            // Duplex binding uses the same int-as-string scheme. SetValues selects an item by
            // DuplexBindingValue.ToString(), so a stored value with no matching item finds no
            // entry here.
            _DdDuplexBinding.AddItem(new ListItem("SDE_NONE", ((int)(HpPrinterDefaults.DuplexBindType.None)).ToString()),true);
            _DdDuplexBinding.AddItem(new ListItem("SDE_LONG_EDGE", ((int)(HpPrinterDefaults.DuplexBindType.LongEdge)).ToString()),true);
            _DdDuplexBinding.AddItem(new ListItem("SDE_SHORT_EDGE", ((int)(HpPrinterDefaults.DuplexBindType.ShortEdge)).ToString()),true);
	
            // Only Auto and Yes are offered. A stored DuplexBlankPagesValue of any other number
            // matches no item when SetValues runs.
            _DdDuplexBlankPages.AddItem(new ListItem("SDE_AUTO", ((int)(HpPrinterDefaults.DuplexBlankPagesValues.Auto)).ToString()), true);
            _DdDuplexBlankPages.AddItem(new ListItem("SDE_YES", ((int)(HpPrinterDefaults.DuplexBlankPagesValues.Yes)).ToString()), true);
	
            // Values are in seconds, for example 15 minutes is 900 and 2 hours is 7200. "0" is the
            // disabled entry. The text is parsed as an int on save.
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_DISABLED", "0"), true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_10_SECONDS", "10"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_1_MINUTE", "60"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_15_MINUTES", "900"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_20_MINUTES", "1200"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_30_MINUTES", "1800"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_45_MINUTES", "2700"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_1_HOUR1", "3600"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_90_MINUTES", "5400"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_2_HOURS", "7200"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_3_HOURS", "10800"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_4_HOURS", "14400"),true);
            _DdPowerSaverTimeout.AddItem(new ListItem("SDE_8_HOURS", "28800"),true);
        }
		
        /// <summary>
        /// Copies the stored configuration into the controls. Each setting sets its enabled flag
        /// first, then its value, and then all controls are added to the summary before the base
        /// class runs.
        /// </summary>
        public override void SetValues()  // CWW to UI
        {
            // Default number of copies

            _TxtDefaultNumberCopies.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.DefaultNumberCopiesEnabled;

            // Numeric settings go to the text box as invariant-free ToString text. GetValues reads
            // them back with int.Parse.
            _TxtDefaultNumberCopies.Value = SmartConfigSet.SmartOther.HPDefaults.DefaultNumberCopiesValue.ToString();

            // Economode

            _DdEconomode.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.EconomodeEnabled;

            _DdEconomode.BoolValue = SmartConfigSet.SmartOther.HPDefaults.EconomodeValue;

            // High capacity output mode

            _DdHighCapacityOutputMode.IsEnabled =
                SmartConfigSet.SmartOther.HPDefaults.HighCapacityOutputModeEnabled;

            // The selection works only if this text equals one of the item values added in OnInit.
            _DdHighCapacityOutputMode.Value = SmartConfigSet.SmartOther.HPDefaults.HighCapacityOutputModeValue.ToString();

            // Job retention

            _DdJobRetention.IsEnabled =
                SmartConfigSet.SmartOther.HPDefaults.JobRetentionEnabled;

            _DdJobRetention.BoolValue = SmartConfigSet.SmartOther.HPDefaults.JobRetentionValue;

            // Job storage limit

            _TxtJobStorageLimit.IsEnabled =
                SmartConfigSet.SmartOther.HPDefaults.JobStorageLimitEnabled;

            _TxtJobStorageLimit.Value = SmartConfigSet.SmartOther.HPDefaults.JobStorageLimitValue.ToString();

            // Duplex binding

            _DdDuplexBinding.IsEnabled =
                SmartConfigSet.SmartOther.HPDefaults.DuplexBindingEnabled;

                _DdDuplexBinding.Value = SmartConfigSet.SmartOther.HPDefaults.DuplexBindingValue.ToString();

                // Duplex blank pages

                _DdDuplexBlankPages.IsEnabled =
                    SmartConfigSet.SmartOther.HPDefaults.DuplexBlankPagesEnabled;

                _DdDuplexBlankPages.Value = SmartConfigSet.SmartOther.HPDefaults.DuplexBlankPagesValue.ToString();

                // Power saver timeout

                _DdPowerSaverTimeout.IsEnabled =
                    SmartConfigSet.SmartOther.HPDefaults.PowerSaverTimeoutEnabled;

                _DdPowerSaverTimeout.Value = SmartConfigSet.SmartOther.HPDefaults.PowerSaverTimeoutValue.ToString();

                // Suppress blank pages

                _DdSuppressBlankPages.IsEnabled =
                    SmartConfigSet.SmartOther.HPDefaults.SuppressBlankPagesEnabled;

                _DdSuppressBlankPages.BoolValue = SmartConfigSet.SmartOther.HPDefaults.SuppressBlankPagesValue;

            // Set summary properties for all UI elements

            AddToSummaryCollection(_TxtDefaultNumberCopies, true);
            // Passing true registers the control while loading values into the UI. GetValues
            // registers the same controls with false.
            AddToSummaryCollection(_DdEconomode, true);
            AddToSummaryCollection(_DdHighCapacityOutputMode, true);
            AddToSummaryCollection(_DdJobRetention, true);
            AddToSummaryCollection(_TxtJobStorageLimit, true);
            AddToSummaryCollection(_DdDuplexBinding, true);
            AddToSummaryCollection(_DdDuplexBlankPages, true);
            AddToSummaryCollection(_DdPowerSaverTimeout, true);
            AddToSummaryCollection(_DdSuppressBlankPages, true);

            // Runs after the controls and the summary are filled, so the base class sees the final
            // state.
            base.SetValues();
        }

        /// <summary>
        /// Copies the controls back into the stored configuration. Every enabled flag is always
        /// written, but some values are written only when their control is enabled.
        /// </summary>
        public override void GetValues()  // UI to CWW
        {
            // Must do this first.

            AddToSummaryCollection(_TxtDefaultNumberCopies, false);
            // The summary is registered with false before any stored value changes, as the
            // existing note requires.
            AddToSummaryCollection(_DdEconomode, false);
            AddToSummaryCollection(_DdHighCapacityOutputMode, false);
            AddToSummaryCollection(_DdJobRetention, false);
            AddToSummaryCollection(_TxtJobStorageLimit, false);
            AddToSummaryCollection(_DdDuplexBinding, false);
            AddToSummaryCollection(_DdDuplexBlankPages, false);
            AddToSummaryCollection(_DdPowerSaverTimeout, false);
            AddToSummaryCollection(_DdSuppressBlankPages, false);

            // Default number of copies

            SmartConfigSet.SmartOther.HPDefaults.DefaultNumberCopiesEnabled = 
                _TxtDefaultNumberCopies.IsEnabled;

            // This value is parsed even when the control is disabled. Empty or non-numeric text
            // throws FormatException, and text outside the int range throws OverflowException.
            SmartConfigSet.SmartOther.HPDefaults.DefaultNumberCopiesValue = 
                int.Parse(_TxtDefaultNumberCopies.Value);

            // Economode

            SmartConfigSet.SmartOther.HPDefaults.EconomodeEnabled = 
                _DdEconomode.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.EconomodeValue = 
                    _DdEconomode.BoolValue;

            // High capacity output mode

            SmartConfigSet.SmartOther.HPDefaults.HighCapacityOutputModeEnabled = 
                _DdHighCapacityOutputMode.IsEnabled;

            // When the control is disabled, the stored value is left unchanged and the drop-down
            // text is not parsed. The same guard is used for the settings below.
            if (_DdHighCapacityOutputMode.IsEnabled)
                SmartConfigSet.SmartOther.HPDefaults.HighCapacityOutputModeValue = 
                    int.Parse(_DdHighCapacityOutputMode.Value);

            // Job retention

            SmartConfigSet.SmartOther.HPDefaults.JobRetentionEnabled = 
                _DdJobRetention.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.JobRetentionValue = 
                    _DdJobRetention.BoolValue;

            // Job storage limit

            SmartConfigSet.SmartOther.HPDefaults.JobStorageLimitEnabled = 
                _TxtJobStorageLimit.IsEnabled;

            // Free-text entry. When enabled, the text must parse as an int or the save throws.
            if (_TxtJobStorageLimit.IsEnabled)
                SmartConfigSet.SmartOther.HPDefaults.JobStorageLimitValue = 
                    int.Parse(_TxtJobStorageLimit.Value);

            // Duplex binding

            SmartConfigSet.SmartOther.HPDefaults.DuplexBindingEnabled = 
                _DdDuplexBinding.IsEnabled;

            if (_DdDuplexBinding.IsEnabled)
                SmartConfigSet.SmartOther.HPDefaults.DuplexBindingValue = 
                    int.Parse(_DdDuplexBinding.Value);

            // Duplex blank pages

            SmartConfigSet.SmartOther.HPDefaults.DuplexBlankPagesEnabled = 
                _DdDuplexBlankPages.IsEnabled;

            if (_DdDuplexBlankPages.IsEnabled)
                SmartConfigSet.SmartOther.HPDefaults.DuplexBlankPagesValue = 
                    int.Parse(_DdDuplexBlankPages.Value);

            // Power saver timeout

            SmartConfigSet.SmartOther.HPDefaults.PowerSaverTimeoutEnabled = 
                _DdPowerSaverTimeout.IsEnabled;

            if (_DdPowerSaverTimeout.IsEnabled)
                SmartConfigSet.SmartOther.HPDefaults.PowerSaverTimeoutValue = 
                    int.Parse(_DdPowerSaverTimeout.Value);

            // Suppress blank pages

            SmartConfigSet.SmartOther.HPDefaults.SuppressBlankPagesEnabled = 
                _DdSuppressBlankPages.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.SuppressBlankPagesValue = 
                    _DdSuppressBlankPages.BoolValue;

            // Runs after every stored field has been written.
            base.GetValues();
        }

        /// <summary>
        /// Loads this panel's apply result into the base class before asking whether there are
        /// errors.
        /// </summary>
        public override bool HasErrors()
        {
            // Uses the shared HPDefaults result, so both panels report against the same result
            // object.
            SetResults(SmartConfigSet.SmartOther.HPDefaults.ConfigSetApplyResult);
            return base.HasErrors();
        }

		#endregion //methods
    }
}
