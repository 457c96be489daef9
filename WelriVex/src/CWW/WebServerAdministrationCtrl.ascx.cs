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
    /// Web server administration user control - declarations in .Designer file
    /// </summary>
	public partial class Devices_ConfigSets_Other_HPDefaults_WebServerAdministrationCtrl : CWWConfigSetBaseCtrl
    {
        #region methods
		
        /// <summary>
        /// Copies the stored on/off switches into the controls. For each switch the enabled flag is
        /// set before the value.
        /// </summary>
        public override void SetValues()  // CWW to UI
        {
            // Outgoing mail

            _DdOutgoingMail.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.OutgoingMailEnabled;

            // Every switch on this panel is boolean, so there is no parsing and no option list.
            _DdOutgoingMail.BoolValue = SmartConfigSet.SmartOther.HPDefaults.OutgoingMailValue;

            // Incoming mail

            _DdIncomingMail.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.IncomingMailEnabled;

            _DdIncomingMail.BoolValue = SmartConfigSet.SmartOther.HPDefaults.IncomingMailValue;

            // Cancel job button

            _DdCancelJobButton.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.CancelJobButtonEnabled;

            _DdCancelJobButton.BoolValue = SmartConfigSet.SmartOther.HPDefaults.CancelJobButtonValue;

            // Go button

            _DdGoButton.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.GoButtonEnabled;

            _DdGoButton.BoolValue = SmartConfigSet.SmartOther.HPDefaults.GoButtonValue;

            // Command invoke

            _DdCommandInvoke.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.CommandInvokeEnabled;

            _DdCommandInvoke.BoolValue = SmartConfigSet.SmartOther.HPDefaults.CommandInvokeValue;

            // Command download

            _DdCommandDownload.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.CommandDownloadEnabled;

            _DdCommandDownload.BoolValue = SmartConfigSet.SmartOther.HPDefaults.CommandDownloadValue;

            // Command invoke

            _DdCommandInvoke.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.CommandInvokeEnabled;

            _DdCommandInvoke.BoolValue = SmartConfigSet.SmartOther.HPDefaults.CommandInvokeValue;

            // Command load and execute

            _DdCommandLoadAndExecute.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.CommandLoadAndExecuteEnabled;

            _DdCommandLoadAndExecute.BoolValue = SmartConfigSet.SmartOther.HPDefaults.CommandLoadAndExecuteValue;

            // Continue button

            _DdContinueButton.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.ContinueButtonEnabled;

            _DdContinueButton.BoolValue = SmartConfigSet.SmartOther.HPDefaults.ContinueButtonValue;

            // Print service

            _DdPrintService.IsEnabled = 
                SmartConfigSet.SmartOther.HPDefaults.PrintServiceEnabled;

            _DdPrintService.BoolValue = SmartConfigSet.SmartOther.HPDefaults.PrintServiceValue;

            // Set summary properties for all UI elements

            AddToSummaryCollection(_DdOutgoingMail, true);
            // Passing true registers the controls for the load-into-UI summary. GetValues
            // registers the same set with false.
            AddToSummaryCollection(_DdIncomingMail, true);
            AddToSummaryCollection(_DdCancelJobButton, true);
            AddToSummaryCollection(_DdGoButton, true);
            AddToSummaryCollection(_DdCommandInvoke, true);
            AddToSummaryCollection(_DdCommandDownload, true);
            AddToSummaryCollection(_DdCommandLoadAndExecute, true);
            AddToSummaryCollection(_DdContinueButton, true);
            AddToSummaryCollection(_DdPrintService, true);

            // Runs after all controls and the summary are filled.
            base.SetValues();
        }

        /// <summary>
        /// Writes every switch back, both its enabled flag and its value, whether or not the
        /// control is enabled. Unlike the defaults panel, nothing here is guarded.
        /// </summary>
        public override void GetValues()  // UI to CWW
        {
            // Must do this first.

            AddToSummaryCollection(_DdOutgoingMail, false);
            // The summary is registered with false before any stored field is overwritten, as the
            // existing note requires.
            AddToSummaryCollection(_DdIncomingMail, false);
            AddToSummaryCollection(_DdCancelJobButton, false);
            AddToSummaryCollection(_DdGoButton, false);
            AddToSummaryCollection(_DdCommandInvoke, false);
            AddToSummaryCollection(_DdCommandDownload, false);
            AddToSummaryCollection(_DdCommandLoadAndExecute, false);
            AddToSummaryCollection(_DdContinueButton, false);
            AddToSummaryCollection(_DdPrintService, false);

            // Outgoing mail

            SmartConfigSet.SmartOther.HPDefaults.OutgoingMailEnabled = 
                _DdOutgoingMail.IsEnabled;

            // BoolValue is written even when the switch is disabled, so the stored value always
            // follows the control.
            SmartConfigSet.SmartOther.HPDefaults.OutgoingMailValue = 
                    _DdOutgoingMail.BoolValue;

            // Incoming mail

            SmartConfigSet.SmartOther.HPDefaults.IncomingMailEnabled = 
                _DdIncomingMail.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.IncomingMailValue = 
                    _DdIncomingMail.BoolValue;

            // Cancel job button

            SmartConfigSet.SmartOther.HPDefaults.CancelJobButtonEnabled = 
                _DdCancelJobButton.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.CancelJobButtonValue = 
                    _DdCancelJobButton.BoolValue;

            // Go button

            SmartConfigSet.SmartOther.HPDefaults.GoButtonEnabled = 
                _DdGoButton.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.GoButtonValue = 
                    _DdGoButton.BoolValue;

            // Command invoke

            SmartConfigSet.SmartOther.HPDefaults.CommandInvokeEnabled = 
                _DdCommandInvoke.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.CommandInvokeValue = 
                    _DdCommandInvoke.BoolValue;

            // Command download

            SmartConfigSet.SmartOther.HPDefaults.CommandDownloadEnabled = 
                _DdCommandDownload.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.CommandDownloadValue = 
                    _DdCommandDownload.BoolValue;

            // Command invoke

            SmartConfigSet.SmartOther.HPDefaults.CommandInvokeEnabled = 
                _DdCommandInvoke.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.CommandInvokeValue = 
                    _DdCommandInvoke.BoolValue;

            // Command load and execute

            SmartConfigSet.SmartOther.HPDefaults.CommandLoadAndExecuteEnabled = 
                _DdCommandLoadAndExecute.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.CommandLoadAndExecuteValue = 
                    _DdCommandLoadAndExecute.BoolValue;

            // Continue button

            SmartConfigSet.SmartOther.HPDefaults.ContinueButtonEnabled = 
                _DdContinueButton.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.ContinueButtonValue = 
                    _DdContinueButton.BoolValue;

            // Print service

            SmartConfigSet.SmartOther.HPDefaults.PrintServiceEnabled = 
                _DdPrintService.IsEnabled;

            SmartConfigSet.SmartOther.HPDefaults.PrintServiceValue = 
                    _DdPrintService.BoolValue;

            // Runs only after every stored switch has been written.
            base.GetValues();
        }

        /// <summary>
        /// Loads the shared HPDefaults apply result into the base class before it checks for
        /// errors.
        /// </summary>
        public override bool HasErrors()
        {
            // This is the same result object the printer defaults panel uses.
            SetResults(SmartConfigSet.SmartOther.HPDefaults.ConfigSetApplyResult);
            return base.HasErrors();
        }

		#endregion //methods
    }
}
