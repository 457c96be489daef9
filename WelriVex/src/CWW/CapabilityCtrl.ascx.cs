using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Gardetra.WidgetsServerControls;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Default_CapabilityCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// Gets or Sets if the Printer is non networked
        /// </summary>
        public bool IsNonNetworkedPrinter
        {
            get { return _IsNonNetworkedPrinter; }
            set { _IsNonNetworkedPrinter = value; }
        }
        private bool _IsNonNetworkedPrinter;

        /// <summary>
        /// Gets the finishing options for the Capability item
        /// </summary>        
        public FinishingOptionFlags FinishingOptions
        {
            // Built from the checkboxes on every read, so it reflects what is ticked now, not the
            // stored FinishingValue.
            get { return GetFinishingOptions(); }
        }
        
        #region Events
        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // In config-set edit mode the table is attached whether or not the device supplies the
            // options; DataBind below may attach it again.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _DdFinishingOptions.AddCtrlToCustomControl(_TblFinishingOptions);
            }

            DataBind();
        }

        /// <summary>
        /// DataBind
        /// </summary>
        public override void DataBind()
        {
            // setup the finishing options dropdown part            
            if (SmartConfigSet.SmartDefault.Capability.AreOptionsDeviceSupplied && !IsNonNetworkedPrinter)
            {
                // Device-supplied options on a networked printer appear only as a warning, with
                // the checkboxes hidden. A non-networked printer always gets the checkbox table.
                _DdFinishingOptions.LabelText = genErrorText(getString("SDE_PRINTER_SUPPLIED"), IconType.Warning);
                _TblFinishingOptions.Visible = false;
            }
            else
            {
                _DdFinishingOptions.AddCtrlToCustomControl(_TblFinishingOptions);
            }
            
            base.DataBind();
        }


        protected override void OnPreRender(EventArgs e)
        {
            // Only networked printers shown in device properties have their checkboxes switched to
            // display mode; non-networked ones keep the normal mode.
            if (ModeType == ModeType.DeviceProperties && !IsNonNetworkedPrinter)
            {
                SetDisplayModeForFinishingOptions(_TblFinishingOptions);
            }

            // The printer info box appears for local and production printers, and for every
            // printer in device properties mode.
            boxPrinterInfo.Visible = SmartConfigSet.PrinterType == PrinterType.LocalPrinter || SmartConfigSet.PrinterType == PrinterType.Network || ModeType == ModeType.DeviceProperties;

            base.OnPreRender(e);
        }

        /// <summary>
        /// Walks the control tree depth first and flags every CWWCheckBox it finds. The children of
        /// a CWWCheckBox are not searched.
        /// </summary>
        private void SetDisplayModeForFinishingOptions(Control control)
        {
            foreach (Control ctrl in control.Controls)
            {
                if (ctrl is CWWCheckBox)
                {
                    ((CWWCheckBox)ctrl).IsDisplayMode = true;
                }
                else
                {
                    SetDisplayModeForFinishingOptions(ctrl);
                }
            }
        }
        #endregion
        
        #region Etc
        /// <summary>
        /// SetValues
        /// </summary>        
        public override void SetValues()
        {
            // With no config set, every control keeps its current state and only the base
            // SetValues runs.
            if (SmartConfigSet != null)
            {
                _DdColorCapable.IsEnabled       = SmartConfigSet.SmartDefault.Capability.ColorCapableEnabled;
                _DdColorCapable.BoolValue       = SmartConfigSet.SmartDefault.Capability.ColorCapableValue;

                _DdDuplexCapable.IsEnabled      = SmartConfigSet.SmartDefault.Capability.DuplexCapableEnabled;               
                _DdDuplexCapable.BoolValue      = SmartConfigSet.SmartDefault.Capability.DuplexCapableValue;

                _TxtBlackRatedPPM.IsEnabled     = SmartConfigSet.SmartDefault.Capability.BlackRatedPPMEnabled;                
                _TxtBlackRatedPPM.Value         = SmartConfigSet.SmartDefault.Capability.BlackRatedPPMValue.ToString();

                _TxtColorRatedPPM.IsEnabled     = SmartConfigSet.SmartDefault.Capability.ColorRatedPPMEnabled;              
                _TxtColorRatedPPM.Value         = SmartConfigSet.SmartDefault.Capability.ColorRatedPPMValue.ToString();

                // A non-networked printer always has finishing enabled, whatever the stored
                // FinishingEnabled says.
                if (IsNonNetworkedPrinter)
                    _DdFinishingOptions.IsEnabled = true;
                else
                    _DdFinishingOptions.IsEnabled = SmartConfigSet.SmartDefault.Capability.FinishingEnabled;

                // only set the finishing options if it is not supplied by the device
                if (!SmartConfigSet.SmartDefault.Capability.AreOptionsDeviceSupplied)
                    SetFinishingOptions();
            }

            base.SetValues();
        }

        /// <summary>
        /// GetValues
        /// </summary>   
        public override void GetValues()
        {
            if (SmartConfigSet != null)
            {
                //Populate all the variables in the internal collection
                DataBind();
                
                SmartConfigSet.SmartDefault.Capability.ColorCapableEnabled     = _DdColorCapable.IsEnabled;
                SmartConfigSet.SmartDefault.Capability.ColorCapableValue       = _DdColorCapable.BoolValue;
                
                SmartConfigSet.SmartDefault.Capability.DuplexCapableEnabled    = _DdDuplexCapable.IsEnabled;
                SmartConfigSet.SmartDefault.Capability.DuplexCapableValue      = _DdDuplexCapable.BoolValue;
                
                SmartConfigSet.SmartDefault.Capability.BlackRatedPPMEnabled    = _TxtBlackRatedPPM.IsEnabled;
                // An empty box is stored as -1; for example "35" is stored as 35 and "" as -1. Any
                // other text must parse as a decimal in the current culture, or decimal.Parse
                // throws.
                SmartConfigSet.SmartDefault.Capability.BlackRatedPPMValue      = _TxtBlackRatedPPM.Value.Length > 0 ? decimal.Parse(_TxtBlackRatedPPM.Value) : -1;
                
                SmartConfigSet.SmartDefault.Capability.ColorRatedPPMEnabled    = _TxtColorRatedPPM.IsEnabled;
                // Same rule as the black speed: an empty box is stored as -1.
                SmartConfigSet.SmartDefault.Capability.ColorRatedPPMValue      = _TxtColorRatedPPM.Value.Length > 0 ? decimal.Parse(_TxtColorRatedPPM.Value) : -1;
                
                SmartConfigSet.SmartDefault.Capability.FinishingEnabled        = _DdFinishingOptions.IsEnabled;

                // This is supposed to be obsolete. But it seems like there are places in the protocol that still uses these data. Don't want to remove it unless we understand it well.
                // Now that I know, just leave it the way it is for comparison and just IGNORE it in the protocol.
                if (!SmartConfigSet.SmartDefault.Capability.AreOptionsDeviceSupplied)
                    SmartConfigSet.SmartDefault.Capability.FinishingValue = (int)GetFinishingOptions();
            }
            
            base.GetValues();
        }
            
        /// <summary>
        /// Ticks the boxes from the stored FinishingValue, where -1 means nothing stored and the
        /// boxes keep their current state. Each box tests its own flag, so a stored Staple | Fold
        /// ticks chkStaple and chkFold and clears the other fifteen. Bits with no checkbox are not
        /// shown, and GetValues rebuilds the value from the boxes alone, so those bits do not
        /// survive a save.
        /// </summary>
        private void SetFinishingOptions()
        {
            if (SmartConfigSet.SmartDefault.Capability.FinishingValue != -1)
            {
                FinishingOptionFlags options = (FinishingOptionFlags)SmartConfigSet.SmartDefault.Capability.FinishingValue;
                
                chkStaple.Checked       = ((options & FinishingOptionFlags.Stitcher) == FinishingOptionFlags.Stitcher);
                chkBind.Checked         = ((options & FinishingOptionFlags.Binder) == FinishingOptionFlags.Binder);
                chkFold.Checked         = ((options & FinishingOptionFlags.Folder) == FinishingOptionFlags.Folder);
                chkPunch.Checked        = ((options & FinishingOptionFlags.Puncher) == FinishingOptionFlags.Puncher);
                chkTrim.Checked         = ((options & FinishingOptionFlags.Trimmer) == FinishingOptionFlags.Trimmer);
                chkDieCut.Checked       = ((options & FinishingOptionFlags.DieCutter) == FinishingOptionFlags.DieCutter);
                chkPerforate.Checked    = ((options & FinishingOptionFlags.Perforater) == FinishingOptionFlags.Perforater);
                chkSlit.Checked         = ((options & FinishingOptionFlags.Slitter) == FinishingOptionFlags.Slitter);
                chkSeperationCut.Checked = ((options & FinishingOptionFlags.SeparationCutter) == FinishingOptionFlags.SeparationCutter);
                chkImprint.Checked      = ((options & FinishingOptionFlags.Imprinter) == FinishingOptionFlags.Imprinter);
                chkWrap.Checked         = ((options & FinishingOptionFlags.Wrapper) == FinishingOptionFlags.Wrapper);
                chkBand.Checked         = ((options & FinishingOptionFlags.Bander) == FinishingOptionFlags.Bander);
                chkEnvelope.Checked     = ((options & FinishingOptionFlags.MakeEnvelope) == FinishingOptionFlags.MakeEnvelope);
                chkStack.Checked        = ((options & FinishingOptionFlags.Stacker) == FinishingOptionFlags.Stacker);
                chkSheetRotate.Checked  = ((options & FinishingOptionFlags.SheetRotator) == FinishingOptionFlags.SheetRotator);
                chkInsert.Checked       = ((options & FinishingOptionFlags.Inserter) == FinishingOptionFlags.Inserter);
                chkOther.Checked        = ((options & FinishingOptionFlags.Other) == FinishingOptionFlags.Other);
            }
        }
        
        /// <summary>
        /// Combines the ticked boxes into one flag value, starting from None, so no ticked box
        /// gives None. Only these seventeen flags can be produced.
        /// </summary>
        private FinishingOptionFlags GetFinishingOptions()
        {
            FinishingOptionFlags retFinishingOptions = (FinishingOptionFlags)0;
            
            if (chkStaple.Checked)
                retFinishingOptions |= FinishingOptionFlags.Stitcher;
            if (chkBind.Checked)
                retFinishingOptions |= FinishingOptionFlags.Binder;
            if (chkFold.Checked)
                retFinishingOptions |= FinishingOptionFlags.Folder;
            if (chkPunch.Checked)
                retFinishingOptions |= FinishingOptionFlags.Puncher;
            if (chkTrim.Checked)
                retFinishingOptions |= FinishingOptionFlags.Trimmer;
            if (chkDieCut.Checked)
                retFinishingOptions |= FinishingOptionFlags.DieCutter;
            if (chkPerforate.Checked)
                retFinishingOptions |= FinishingOptionFlags.Perforater;
            if (chkSlit.Checked)
                retFinishingOptions |= FinishingOptionFlags.Slitter;
            if (chkSeperationCut.Checked)
                retFinishingOptions |= FinishingOptionFlags.SeparationCutter;
            if (chkImprint.Checked)
                retFinishingOptions |= FinishingOptionFlags.Imprinter;
            if (chkWrap.Checked)
                retFinishingOptions |= FinishingOptionFlags.Wrapper;
            if (chkBand.Checked)
                retFinishingOptions |= FinishingOptionFlags.Bander;
            if (chkEnvelope.Checked)
                retFinishingOptions |= FinishingOptionFlags.MakeEnvelope;
            if (chkStack.Checked)
                retFinishingOptions |= FinishingOptionFlags.Stacker;
            if (chkSheetRotate.Checked)
                retFinishingOptions |= FinishingOptionFlags.SheetRotator;
            if (chkInsert.Checked)
                retFinishingOptions |= FinishingOptionFlags.Inserter;
            if (chkOther.Checked)
                retFinishingOptions |= FinishingOptionFlags.Other;

            return retFinishingOptions;
        }
        #endregion
        /// <summary>
        /// Loads this panel's apply result before deferring to the base check. Unlike SetValues and
        /// GetValues, this needs SmartConfigSet to be set.
        /// </summary>
        public override Boolean HasErrors()
        {
            SetResults(SmartConfigSet.SmartDefault.Capability.ConfigSetApplyResult);
            return base.HasErrors();
        }
        
    }
}
