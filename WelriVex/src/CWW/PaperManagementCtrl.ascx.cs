using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Default_PaperManagementCtrl : CWWConfigSetBaseCtrl
    {
        #region Fields

        private CustomValidator _CustomValidator = new CustomValidator();

        #endregion Fields

        #region Basic events
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills every choice list. For a printer, a list is filled only when its setting's Enabled
        /// flag is set, so a disabled setting has no items. For any other device, every list is
        /// filled.
        /// </summary>
        private void SetupDropdownList()
        {
            if (IsPrinter)
            {
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled)
                {
                    foreach (KeyValuePair<int, string> i in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                    {
                        // The shown text is the lower-cased name, and the item value is the
                        // integer key as a string. GetValues parses that string back to an int.
                        _DdPaperColor.AddItem(new ListItem(i.Value.ToLower(), i.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled)
                {
                    foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.PaperTypeCollection)
                    {
                        _DdpaperType.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.InchesorMetricEnabled)
                {
                    foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizePreferencesCollection)
                    {
                        _DdPaperSizePreferences.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.GlobalPaperPreferencesEnabled)
                {
                    foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.GlobalPaperPreferencesCollection)
                    {
                        _DdGlobalPaperPreferences.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled1)
                {
                    foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                    {
                        _DdTrayType1.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled2)
                {
                    foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                    {
                        _DdTrayType2.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled3)
                {
                    foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                    {
                        _DdTrayType3.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled4)
                {
                    foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                    {
                        _DdTrayType4.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled5)
                {
                    foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                    {
                        _DdTrayType5.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled6)
                {
                    foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                    {
                        _DdTrayType6.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled1)
                {
                    foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                    {
                        _DdpaperSize1.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled2)
                {
                    foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                    {
                        _DdpaperSize2.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled3)
                {
                    foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                    {
                        _DdpaperSize3.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled4)
                {
                    foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                    {
                        _DdpaperSize4.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled5)
                {
                    foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                    {
                        _DdpaperSize5.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled6)
                {
                    foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                    {
                        _DdpaperSize6.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                    }
                }

                if (SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled1)
                {
                    foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                    {
                        _DdpaperType1.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled2)
                {
                    foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                    {
                        _DdpaperType2.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled3)
                {
                    foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                    {
                        _DdpaperType3.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled4)
                {
                    foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                    {
                        _DdpaperType4.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled5)
                {
                    foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                    {
                        _DdpaperType5.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled6)
                {
                    foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                    {
                        _DdpaperType6.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                    }
                }

                if (SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled1)
                {
                    foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                    {
                        _DdPaperColor1.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled2)
                {
                    foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                    {
                        _DdPaperColor2.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled3)
                {
                    foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                    {
                        _DdPaperColor3.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled4)
                {
                    foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                    {
                        _DdPaperColor4.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled5)
                {
                    foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                    {
                        _DdPaperColor5.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled6)
                {
                    foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                    {
                        _DdPaperColor6.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                    }
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.BypassTrayConfirmationPromptEnabled)
                {
                    // Clears the list first so these fixed choices are the only items. Values "2"
                    // and "3" are the ones compared against in OnInit and SetValues.
                    _DDByPassTrayPrompt.DdValue.Items.Clear();
                    _DDByPassTrayPrompt.AddItem(new ListItem("SDE_DELAYED_CONFIRMATION", "2"), true);
                    _DDByPassTrayPrompt.AddItem(new ListItem("SDE_ALWAYS_SHOW", "3"), true);
                }
                if (SmartConfigSet.SmartDefault.PaperManagement.OtherAdjustableEnabled)
                {
                    // This prompt also offers "1", which the bypass prompt does not.
                    _DDOtherAdjustibleTrayPrompt.DdValue.Items.Clear();
                    _DDOtherAdjustibleTrayPrompt.AddItem(new ListItem("SDE_AUTO_CONFIRMATION_UNAVAILABLE", "1"), true);
                    _DDOtherAdjustibleTrayPrompt.AddItem(new ListItem("SDE_DELAYED_CONFIRMATION", "2"), true);
                    _DDOtherAdjustibleTrayPrompt.AddItem(new ListItem("SDE_ALWAYS_SHOW", "3"), true);
                }
            }
            else
            {
                foreach (KeyValuePair<int, string> i in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                {
                    _DdPaperColor.AddItem(new ListItem(i.Value.ToLower(), i.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.PaperTypeCollection)
                {
                    _DdpaperType.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizePreferencesCollection)
                {
                    _DdPaperSizePreferences.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.GlobalPaperPreferencesCollection)
                {
                    _DdGlobalPaperPreferences.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                {
                    _DdTrayType1.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                {
                    _DdTrayType2.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                {
                    _DdTrayType3.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                {
                    _DdTrayType4.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                {
                    _DdTrayType5.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> tt in SmartConfigSet.SmartDefault.PaperManagement.TrayTypeCollection)
                {
                    _DdTrayType6.AddItem(new ListItem(tt.Value.ToLower(), tt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                {
                    _DdpaperSize1.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                {
                    _DdpaperSize2.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                {
                    _DdpaperSize3.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                {
                    _DdpaperSize4.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                {
                    _DdpaperSize5.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> ps in SmartConfigSet.SmartDefault.PaperManagement.PaperSizeCollection)
                {
                    _DdpaperSize6.AddItem(new ListItem(ps.Value.ToLower(), ps.Key.ToString()), true);
                }

                foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                {
                    _DdpaperType1.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                {
                    _DdpaperType2.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                {
                    _DdpaperType3.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                {
                    _DdpaperType4.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                {
                    _DdpaperType5.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pt in SmartConfigSet.SmartDefault.PaperManagement.TrayPapertypeCollection)
                {
                    _DdpaperType6.AddItem(new ListItem(pt.Value.ToLower(), pt.Key.ToString()), true);
                }

                foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                {
                    _DdPaperColor1.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                {
                    _DdPaperColor2.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                {
                    _DdPaperColor3.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                {
                    _DdPaperColor4.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                {
                    _DdPaperColor5.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                }
                foreach (KeyValuePair<int, string> pc in SmartConfigSet.SmartDefault.PaperManagement.PaperColorCollection)
                {
                    _DdPaperColor6.AddItem(new ListItem(pc.Value.ToLower(), pc.Key.ToString()), true);
                }
                // For a non-printer device, both prompt lists get the same fixed choices
                // unconditionally.
                _DDByPassTrayPrompt.DdValue.Items.Clear();
                _DDByPassTrayPrompt.AddItem(new ListItem("SDE_DELAYED_CONFIRMATION", "2"), true);
                _DDByPassTrayPrompt.AddItem(new ListItem("SDE_ALWAYS_SHOW", "3"), true);
                _DDOtherAdjustibleTrayPrompt.DdValue.Items.Clear();
                _DDOtherAdjustibleTrayPrompt.AddItem(new ListItem("SDE_AUTO_CONFIRMATION_UNAVAILABLE", "1"), true);
                _DDOtherAdjustibleTrayPrompt.AddItem(new ListItem("SDE_DELAYED_CONFIRMATION", "2"), true);
                _DDOtherAdjustibleTrayPrompt.AddItem(new ListItem("SDE_ALWAYS_SHOW", "3"), true);
            }

        }

        /// <summary>
        /// The validator is wired and added before base.OnInit. The lists are filled before the
        /// dependency and default setup below, so the selected values set later have items to
        /// match.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            Controls.Add(_CustomValidator);

            base.OnInit(e);
            SetupDropdownList();

            // The values come from DefaultConfigSet.ValueEnum, so DisplayPopupRequired stores that
            // enum's Disable or Enable number.
            _DdDisplayPopupRequired.AddItem(new ListItem("SDE_DISABLED", ((int)Obrefen.CWW.CWWLib.DefaultConfigSet.ValueEnum.Disable).ToString()), true);
            _DdDisplayPopupRequired.AddItem(new ListItem("SDE_ENABLED", ((int)Obrefen.CWW.CWWLib.DefaultConfigSet.ValueEnum.Enable).ToString()), true);

            // A tray type of "1" disables that tray's paper size, type and colour controls. Each
            // tray n links only to its own size, type and colour controls with the same number.
            _DdTrayType1.ControlTestValue = "1";
            _DdTrayType1.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdTrayType1.DependChildCtrls.Add(_DdpaperSize1);
            _DdTrayType1.DependChildCtrls.Add(_DdpaperType1);
            _DdTrayType1.DependChildCtrls.Add(_DdPaperColor1);

            _DdTrayType2.ControlTestValue = "1";
            _DdTrayType2.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdTrayType2.DependChildCtrls.Add(_DdpaperSize2);
            _DdTrayType2.DependChildCtrls.Add(_DdpaperType2);
            _DdTrayType2.DependChildCtrls.Add(_DdPaperColor2);

            _DdTrayType3.ControlTestValue = "1";
            _DdTrayType3.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdTrayType3.DependChildCtrls.Add(_DdpaperSize3);
            _DdTrayType3.DependChildCtrls.Add(_DdpaperType3);
            _DdTrayType3.DependChildCtrls.Add(_DdPaperColor3);

            _DdTrayType4.ControlTestValue = "1";
            _DdTrayType4.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdTrayType4.DependChildCtrls.Add(_DdpaperSize4);
            _DdTrayType4.DependChildCtrls.Add(_DdpaperType4);
            _DdTrayType4.DependChildCtrls.Add(_DdPaperColor4);

            _DdTrayType4.ControlTestValue = "1";
            _DdTrayType4.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdTrayType4.DependChildCtrls.Add(_DdpaperSize4);
            _DdTrayType4.DependChildCtrls.Add(_DdpaperType4);
            _DdTrayType4.DependChildCtrls.Add(_DdPaperColor4);

            _DdTrayType4.ControlTestValue = "1";
            _DdTrayType4.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdTrayType4.DependChildCtrls.Add(_DdpaperSize4);
            _DdTrayType4.DependChildCtrls.Add(_DdpaperType4);
            _DdTrayType4.DependChildCtrls.Add(_DdPaperColor4);

            _DdTrayType5.ControlTestValue = "1";
            _DdTrayType5.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdTrayType5.DependChildCtrls.Add(_DdpaperSize5);
            _DdTrayType5.DependChildCtrls.Add(_DdpaperType5);
            _DdTrayType5.DependChildCtrls.Add(_DdPaperColor5);

            _DdTrayType6.ControlTestValue = "1";
            _DdTrayType6.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
            _DdTrayType6.DependChildCtrls.Add(_DdpaperSize6);
            _DdTrayType6.DependChildCtrls.Add(_DdpaperType6);
            _DdTrayType6.DependChildCtrls.Add(_DdPaperColor6);

            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // In config-set edit mode, each tray's enable checkbox also runs a client script.
                // That script receives the checkbox IDs of the tray and of its three dependent
                // controls.
                _DdTrayType1.ChkEnabledClientScript = GetCheckEnabledScript(_DdTrayType1.CheckEnabledClientID, _DdpaperSize1.CheckEnabledClientID, _DdpaperType1.CheckEnabledClientID, _DdPaperColor1.CheckEnabledClientID);
                _DdTrayType2.ChkEnabledClientScript = GetCheckEnabledScript(_DdTrayType2.CheckEnabledClientID, _DdpaperSize2.CheckEnabledClientID, _DdpaperType2.CheckEnabledClientID, _DdPaperColor2.CheckEnabledClientID);
                _DdTrayType3.ChkEnabledClientScript = GetCheckEnabledScript(_DdTrayType3.CheckEnabledClientID, _DdpaperSize3.CheckEnabledClientID, _DdpaperType3.CheckEnabledClientID, _DdPaperColor3.CheckEnabledClientID);
                _DdTrayType4.ChkEnabledClientScript = GetCheckEnabledScript(_DdTrayType4.CheckEnabledClientID, _DdpaperSize4.CheckEnabledClientID, _DdpaperType4.CheckEnabledClientID, _DdPaperColor4.CheckEnabledClientID);
                _DdTrayType5.ChkEnabledClientScript = GetCheckEnabledScript(_DdTrayType5.CheckEnabledClientID, _DdpaperSize5.CheckEnabledClientID, _DdpaperType5.CheckEnabledClientID, _DdPaperColor5.CheckEnabledClientID);
                _DdTrayType6.ChkEnabledClientScript = GetCheckEnabledScript(_DdTrayType6.CheckEnabledClientID, _DdpaperSize6.CheckEnabledClientID, _DdpaperType6.CheckEnabledClientID, _DdPaperColor6.CheckEnabledClientID);
                // These edit-mode defaults are set before SetValues runs, so stored values replace
                // them. With the defaults, the bypass prompt starts on "3", so its close-after box
                // starts disabled.
                _DDByPassTrayPrompt.DdValue.SelectedValue = "3";
                _DDOtherAdjustibleTrayPrompt.DdValue.SelectedValue = "2";
                _TxtByPassTrayPromptCloseAfter.Value = "7";
                _TxtOtherTrayPromptCloseAfter.Value = "7";
            }

            // The close-after box is enabled only while the prompt value is "2". These
            // dependencies are set for every mode, after the edit-mode defaults.
            _DDByPassTrayPrompt.ControlTestValue = "2";
            _DDByPassTrayPrompt.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfNotControlTestValue;
            _DDByPassTrayPrompt.DependChildCtrls.Add(_TxtByPassTrayPromptCloseAfter);

            _DDOtherAdjustibleTrayPrompt.ControlTestValue = "2";
            _DDOtherAdjustibleTrayPrompt.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfNotControlTestValue;
            _DDOtherAdjustibleTrayPrompt.DependChildCtrls.Add(_TxtOtherTrayPromptCloseAfter);

        }

        /// <summary>
        /// Builds the client call with the four IDs inserted as given, without quotes. For example,
        /// the IDs a, b, c, d give "disbaleChild(a, b, c,d) ". The function name must match the
        /// client-side script exactly.
        /// </summary>
        private string GetCheckEnabledScript(string ctrl, string ctrl1, string ctrl2, string ctrl3)
        {
            return string.Format("disbaleChild({0}, {1}, {2},{3}) ", ctrl, ctrl1, ctrl2, ctrl3);
        }

        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {

        }

        protected override void OnPreRender(EventArgs e)
        {
            // The hint text states a range of 5 to 60 seconds. The unit is localised through
            // getString.
            _TxtByPassTrayPromptCloseAfter.ControlHint = "(5-60 " + getString("SDE_SECONDS") + ")";
            _TxtOtherTrayPromptCloseAfter.ControlHint = "(5-60 " + getString("SDE_SECONDS") + ")";
            // The key includes ClientID, so each instance of this control registers its own script
            // block. The final false means the markup already contains the script tags.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToGroupPaperManagement" + ClientID, NavigateToGroupPaperManagement_SubTabGroup(), false);
            base.OnPreRender(e);
        }

        /// <summary>
        /// Copies the stored paper-management values into the controls. It does nothing unless
        /// SmartConfigSet is set, but base.SetValues always runs. The lists must already be filled
        /// by OnInit so that each Value can match an item.
        /// </summary>
        public override void SetValues()
        {
            if (SmartConfigSet != null)
            {
                #region PaperManagement
                _DdpaperType.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled;
                _DdpaperType.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeValue.ToString();
                _DdPaperColor.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled;
                _DdPaperColor.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperColorValue.ToString();

                // On the device-properties view, a close-after box is hidden unless its prompt is
                // on "2". That matches the DisableIfNotControlTestValue rule set up in OnInit.
                if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
                {
                    if (SmartConfigSet.SmartDefault.PaperManagement.BypassTrayConfirmationPromptValue != 2)
                    {
                        _TxtByPassTrayPromptCloseAfter.Visible = false;
                    }

                    if (SmartConfigSet.SmartDefault.PaperManagement.OtherAdjustableValue != 2)
                    {
                        _TxtOtherTrayPromptCloseAfter.Visible = false;
                    }
                }

                _DdpaperType.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled;
                _DdpaperType.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeValue.ToString();
                _DdPaperColor.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled;
                _DdPaperColor.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperColorValue.ToString();
                _DdEnableNearest.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.EnableNearestMatchEnabled;
                _DdEnableNearest.Value = SmartConfigSet.SmartDefault.PaperManagement.EnableNearestMatchValue.ToString();
                _DdEnableReplace.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.EnableReplaceEnabled;
                _DdEnableReplace.Value = SmartConfigSet.SmartDefault.PaperManagement.EnableReplaceValue.ToString();
                _DdPaperSizePreferences.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.InchesorMetricEnabled;
                _DdPaperSizePreferences.Value = SmartConfigSet.SmartDefault.PaperManagement.InchesorMetricValue.ToString();
                _DdTrayType1.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled1;
                _DdTrayType1.Value = SmartConfigSet.SmartDefault.PaperManagement.TrayType1.ToString();
                _DdTrayType2.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled2;
                _DdTrayType2.Value = SmartConfigSet.SmartDefault.PaperManagement.TrayType2.ToString();
                _DdTrayType3.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled3;
                _DdTrayType3.Value = SmartConfigSet.SmartDefault.PaperManagement.TrayType3.ToString();
                _DdTrayType4.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled4;
                _DdTrayType4.Value = SmartConfigSet.SmartDefault.PaperManagement.TrayType4.ToString();
                _DdTrayType5.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled5;
                _DdTrayType5.Value = SmartConfigSet.SmartDefault.PaperManagement.TrayType5.ToString();
                _DdTrayType6.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled6;
                _DdTrayType6.Value = SmartConfigSet.SmartDefault.PaperManagement.TrayType6.ToString();
                _DdpaperSize1.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled1;
                _DdpaperSize1.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperSize1.ToString();
                _DdpaperSize2.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled2;
                _DdpaperSize2.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperSize2.ToString();
                _DdpaperSize3.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled3;
                _DdpaperSize3.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperSize3.ToString();
                _DdpaperSize4.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled4;
                _DdpaperSize4.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperSize4.ToString();
                _DdpaperSize5.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled5;
                _DdpaperSize5.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperSize5.ToString();
                _DdpaperSize6.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled6;
                _DdpaperSize6.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperSize6.ToString();
                _DdpaperType1.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled1;
                _DdpaperType1.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperType1.ToString();
                _DdpaperType2.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled2;
                _DdpaperType2.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperType2.ToString();
                _DdpaperType3.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled3;
                _DdpaperType3.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperType3.ToString();
                _DdpaperType4.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled4;
                _DdpaperType4.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperType4.ToString();
                _DdpaperType5.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled5;
                _DdpaperType5.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperType5.ToString();
                _DdpaperType6.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled6;
                _DdpaperType6.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperType6.ToString();
                _DdPaperColor1.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled1;
                _DdPaperColor1.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperColor1.ToString();
                _DdPaperColor2.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled2;
                _DdPaperColor2.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperColor2.ToString();
                _DdPaperColor3.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled3;
                _DdPaperColor3.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperColor3.ToString();
                _DdPaperColor4.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled4;
                _DdPaperColor4.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperColor4.ToString();
                _DdPaperColor5.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled5;
                _DdPaperColor5.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperColor5.ToString();
                _DdPaperColor6.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled6;
                _DdPaperColor6.Value = SmartConfigSet.SmartDefault.PaperManagement.PaperColor6.ToString();
                _TxtPriority1.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled1;

                // A stored -1 means no priority is set, so the box shows 40. The same rule repeats
                // for trays 2 to 6.
                if (SmartConfigSet.SmartDefault.PaperManagement.Priority1 != -1)
                {
                    _TxtPriority1.Value = SmartConfigSet.SmartDefault.PaperManagement.Priority1.ToString();
                }
                else
                    _TxtPriority1.Value = "40";
                _TxtPriority2.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled2;
                if (SmartConfigSet.SmartDefault.PaperManagement.Priority2 != -1)
                {
                    _TxtPriority2.Value = SmartConfigSet.SmartDefault.PaperManagement.Priority2.ToString();
                }
                else
                    _TxtPriority2.Value = "40";
                _TxtPriority3.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled3;
                if (SmartConfigSet.SmartDefault.PaperManagement.Priority3 != -1)
                {
                    _TxtPriority3.Value = SmartConfigSet.SmartDefault.PaperManagement.Priority3.ToString();
                }
                else
                    _TxtPriority3.Value = "40";
                _TxtPriority4.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled4;
                if (SmartConfigSet.SmartDefault.PaperManagement.Priority4 != -1)
                {
                    _TxtPriority4.Value = SmartConfigSet.SmartDefault.PaperManagement.Priority4.ToString();
                }
                else
                    _TxtPriority4.Value = "40";
                _TxtPriority5.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled5;
                if (SmartConfigSet.SmartDefault.PaperManagement.Priority5 != -1)
                {
                    _TxtPriority5.Value = SmartConfigSet.SmartDefault.PaperManagement.Priority5.ToString();
                }
                else
                    _TxtPriority5.Value = "40";
                _TxtPriority6.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled6;
                if (SmartConfigSet.SmartDefault.PaperManagement.Priority6 != -1)
                {
                    _TxtPriority6.Value = SmartConfigSet.SmartDefault.PaperManagement.Priority6.ToString();
                }
                else
                    _TxtPriority6.Value = "40";
                _DdEnableAutoSelection1.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled1;
                _DdEnableAutoSelection1.Value = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection1.ToString();
                _DdEnableAutoSelection2.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled2;
                _DdEnableAutoSelection2.Value = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection2.ToString();
                _DdEnableAutoSelection3.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled3;
                _DdEnableAutoSelection3.Value = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection3.ToString();
                _DdEnableAutoSelection4.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled4;
                _DdEnableAutoSelection4.Value = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection4.ToString();
                _DdEnableAutoSelection5.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled5;
                _DdEnableAutoSelection5.Value = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection5.ToString();
                _DdEnableAutoSelection6.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled6;
                _DdEnableAutoSelection6.Value = SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection6.ToString();
                _DdDisplayPopupRequired.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.DisplayPopupRequiredEnabled;
                _DdDisplayPopupRequired.Value = SmartConfigSet.SmartDefault.PaperManagement.DisplayPopupRequiredValue.ToString();
                _DdGlobalPaperPreferences.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.GlobalPaperPreferencesEnabled;
                _DdGlobalPaperPreferences.Value = SmartConfigSet.SmartDefault.PaperManagement.GlobalPaperPreferencesValue.ToString();
                _DDByPassTrayPrompt.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.BypassTrayConfirmationPromptEnabled;
                _DDByPassTrayPrompt.Value = SmartConfigSet.SmartDefault.PaperManagement.BypassTrayConfirmationPromptValue.ToString();
                _DDOtherAdjustibleTrayPrompt.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.OtherAdjustableEnabled;
                _DDOtherAdjustibleTrayPrompt.Value = SmartConfigSet.SmartDefault.PaperManagement.OtherAdjustableValue.ToString();
                _TxtByPassTrayPromptCloseAfter.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.ByPassTrayPromptCloseAfterEnabled;

                // A stored -1 means no close-after value; the box shows 7 instead, which matches
                // the edit-mode default in OnInit.
                if (SmartConfigSet.SmartDefault.PaperManagement.BypassTrayPromptCloseAfterValue != -1)
                {
                    _TxtByPassTrayPromptCloseAfter.Value = SmartConfigSet.SmartDefault.PaperManagement.BypassTrayPromptCloseAfterValue.ToString();
                }
                else
                    _TxtByPassTrayPromptCloseAfter.Value = "7";
                _TxtOtherTrayPromptCloseAfter.IsEnabled = SmartConfigSet.SmartDefault.PaperManagement.OtherTrayPromptCloseAfterEnabled;
                if (SmartConfigSet.SmartDefault.PaperManagement.OtherTrayPromptCloseAfterValue != -1)
                {
                    _TxtOtherTrayPromptCloseAfter.Value = SmartConfigSet.SmartDefault.PaperManagement.OtherTrayPromptCloseAfterValue.ToString();
                }
                else
                    _TxtOtherTrayPromptCloseAfter.Value = "7";

                // In DeviceEdit mode, when a prompt is not on "2", the close-after box gets the
                // raw stored number. That includes -1, so it overrides the "7" written just above.
                if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
                {
                    if (SmartConfigSet.SmartDefault.PaperManagement.BypassTrayConfirmationPromptValue != 2)
                    {
                        _TxtByPassTrayPromptCloseAfter.Value = SmartConfigSet.SmartDefault.PaperManagement.BypassTrayPromptCloseAfterValue.ToString();
                    }

                    if (SmartConfigSet.SmartDefault.PaperManagement.OtherAdjustableValue != 2)
                    {
                        _TxtOtherTrayPromptCloseAfter.Value = SmartConfigSet.SmartDefault.PaperManagement.OtherTrayPromptCloseAfterValue.ToString();
                    }
                }

                #endregion PaperManagement

                // The same control list is registered with true here and with false in GetValues.
                // Keep the two lists in step when adding a control.
                AddToSummaryCollection(_DdpaperType, true);
                AddToSummaryCollection(_DdPaperColor, true);
                AddToSummaryCollection(_DdEnableNearest, true);
                AddToSummaryCollection(_DdEnableReplace, true);
                AddToSummaryCollection(_DdPaperSizePreferences, true);
                AddToSummaryCollection(_DdTrayType1, true);
                AddToSummaryCollection(_DdTrayType2, true);
                AddToSummaryCollection(_DdTrayType3, true);
                AddToSummaryCollection(_DdTrayType4, true);
                AddToSummaryCollection(_DdTrayType5, true);
                AddToSummaryCollection(_DdTrayType6, true);
                AddToSummaryCollection(_DdpaperSize1, true);
                AddToSummaryCollection(_DdpaperSize2, true);
                AddToSummaryCollection(_DdpaperSize3, true);
                AddToSummaryCollection(_DdpaperSize4, true);
                AddToSummaryCollection(_DdpaperSize5, true);
                AddToSummaryCollection(_DdpaperSize6, true);
                AddToSummaryCollection(_DdpaperType1, true);
                AddToSummaryCollection(_DdpaperType2, true);
                AddToSummaryCollection(_DdpaperType3, true);
                AddToSummaryCollection(_DdpaperType4, true);
                AddToSummaryCollection(_DdpaperType5, true);
                AddToSummaryCollection(_DdpaperType6, true);
                AddToSummaryCollection(_DdPaperColor1, true);
                AddToSummaryCollection(_DdPaperColor2, true);
                AddToSummaryCollection(_DdPaperColor3, true);
                AddToSummaryCollection(_DdPaperColor4, true);
                AddToSummaryCollection(_DdPaperColor5, true);
                AddToSummaryCollection(_DdPaperColor6, true);
                AddToSummaryCollection(_TxtPriority1, true);
                AddToSummaryCollection(_TxtPriority2, true);
                AddToSummaryCollection(_TxtPriority3, true);
                AddToSummaryCollection(_TxtPriority4, true);
                AddToSummaryCollection(_TxtPriority5, true);
                AddToSummaryCollection(_TxtPriority6, true);
                AddToSummaryCollection(_DdEnableAutoSelection1, true);
                AddToSummaryCollection(_DdEnableAutoSelection2, true);
                AddToSummaryCollection(_DdEnableAutoSelection3, true);
                AddToSummaryCollection(_DdEnableAutoSelection4, true);
                AddToSummaryCollection(_DdEnableAutoSelection5, true);
                AddToSummaryCollection(_DdEnableAutoSelection6, true);
                AddToSummaryCollection(_DdDisplayPopupRequired, true);
                AddToSummaryCollection(_DdGlobalPaperPreferences, true);
                AddToSummaryCollection(_DDByPassTrayPrompt, true);
                AddToSummaryCollection(_DDOtherAdjustibleTrayPrompt, true);
                AddToSummaryCollection(_TxtByPassTrayPromptCloseAfter, true);
                AddToSummaryCollection(_TxtOtherTrayPromptCloseAfter, true);

            }
            base.SetValues();
        }

        /// <summary>
        /// Reads the controls back into SmartConfigSet. The summary entries are registered first,
        /// even when SmartConfigSet is null. Each int.Parse throws a FormatException if a control's
        /// Value is empty or not numeric.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdpaperType, false);
            AddToSummaryCollection(_DdPaperColor, false);
            AddToSummaryCollection(_DdEnableNearest, false);
            AddToSummaryCollection(_DdEnableReplace, false);
            AddToSummaryCollection(_DdPaperSizePreferences, false);
            AddToSummaryCollection(_DdTrayType1, false);
            AddToSummaryCollection(_DdTrayType2, false);
            AddToSummaryCollection(_DdTrayType3, false);
            AddToSummaryCollection(_DdTrayType4, false);
            AddToSummaryCollection(_DdTrayType5, false);
            AddToSummaryCollection(_DdTrayType6, false);
            AddToSummaryCollection(_DdpaperSize1, false);
            AddToSummaryCollection(_DdpaperSize2, false);
            AddToSummaryCollection(_DdpaperSize3, false);
            AddToSummaryCollection(_DdpaperSize4, false);
            AddToSummaryCollection(_DdpaperSize5, false);
            AddToSummaryCollection(_DdpaperSize6, false);
            AddToSummaryCollection(_DdpaperType1, false);
            AddToSummaryCollection(_DdpaperType2, false);
            AddToSummaryCollection(_DdpaperType3, false);
            AddToSummaryCollection(_DdpaperType4, false);
            AddToSummaryCollection(_DdpaperType5, false);
            AddToSummaryCollection(_DdpaperType6, false);
            AddToSummaryCollection(_DdPaperColor1, false);
            AddToSummaryCollection(_DdPaperColor2, false);
            AddToSummaryCollection(_DdPaperColor3, false);
            AddToSummaryCollection(_DdPaperColor4, false);
            AddToSummaryCollection(_DdPaperColor5, false);
            AddToSummaryCollection(_DdPaperColor6, false);
            AddToSummaryCollection(_TxtPriority1, false);
            AddToSummaryCollection(_TxtPriority2, false);
            AddToSummaryCollection(_TxtPriority3, false);
            AddToSummaryCollection(_TxtPriority4, false);
            AddToSummaryCollection(_TxtPriority5, false);
            AddToSummaryCollection(_TxtPriority6, false);
            AddToSummaryCollection(_DdEnableAutoSelection1, false);
            AddToSummaryCollection(_DdEnableAutoSelection2, false);
            AddToSummaryCollection(_DdEnableAutoSelection3, false);
            AddToSummaryCollection(_DdEnableAutoSelection4, false);
            AddToSummaryCollection(_DdEnableAutoSelection5, false);
            AddToSummaryCollection(_DdEnableAutoSelection6, false);
            AddToSummaryCollection(_DdDisplayPopupRequired, false);
            AddToSummaryCollection(_DdGlobalPaperPreferences, false);
            AddToSummaryCollection(_DDByPassTrayPrompt, false);
            AddToSummaryCollection(_DDOtherAdjustibleTrayPrompt, false);
            AddToSummaryCollection(_TxtByPassTrayPromptCloseAfter, false);
            AddToSummaryCollection(_TxtOtherTrayPromptCloseAfter, false);

            if (SmartConfigSet != null)
            {
                #region PaperManagement
                SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled = _DdpaperType.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperTypeValue = int.Parse(_DdpaperType.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled = _DdPaperColor.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperColorValue = int.Parse(_DdPaperColor.Value);
                SmartConfigSet.SmartDefault.PaperManagement.EnableNearestMatchEnabled = _DdEnableNearest.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.EnableNearestMatchValue = int.Parse(_DdEnableNearest.Value);
                // An Invalid choice is stored as Disable, so Invalid is never saved for this
                // setting.
                if (SmartConfigSet.SmartDefault.PaperManagement.EnableNearestMatchValue == (int)DefaultConfigSet.ValueEnum.Invalid)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.EnableNearestMatchValue = (int)DefaultConfigSet.ValueEnum.Disable;
                }
                SmartConfigSet.SmartDefault.PaperManagement.EnableReplaceEnabled = _DdEnableReplace.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.EnableReplaceValue = int.Parse(_DdEnableReplace.Value);
                if (SmartConfigSet.SmartDefault.PaperManagement.EnableReplaceValue == (int)DefaultConfigSet.ValueEnum.Invalid)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.EnableReplaceValue = (int)DefaultConfigSet.ValueEnum.Disable;
                }
                SmartConfigSet.SmartDefault.PaperManagement.InchesorMetricEnabled = _DdPaperSizePreferences.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.InchesorMetricValue = int.Parse(_DdPaperSizePreferences.Value);
                SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled1 = _DdTrayType1.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.TrayType1 = int.Parse(_DdTrayType1.Value);
                SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled2 = _DdTrayType2.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.TrayType2 = int.Parse(_DdTrayType2.Value);
                SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled3 = _DdTrayType3.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.TrayType3 = int.Parse(_DdTrayType3.Value);
                SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled4 = _DdTrayType4.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.TrayType4 = int.Parse(_DdTrayType4.Value);
                SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled5 = _DdTrayType5.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.TrayType5 = int.Parse(_DdTrayType5.Value);
                SmartConfigSet.SmartDefault.PaperManagement.TrayTypeEnabled6 = _DdTrayType6.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.TrayType6 = int.Parse(_DdTrayType6.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled1 = _DdpaperSize1.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperSize1 = int.Parse(_DdpaperSize1.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled2 = _DdpaperSize2.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperSize2 = int.Parse(_DdpaperSize2.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled3 = _DdpaperSize3.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperSize3 = int.Parse(_DdpaperSize3.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled4 = _DdpaperSize4.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperSize4 = int.Parse(_DdpaperSize4.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled5 = _DdpaperSize5.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperSize5 = int.Parse(_DdpaperSize5.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperSizeEnabled6 = _DdpaperSize6.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperSize6 = int.Parse(_DdpaperSize6.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled1 = _DdpaperType1.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperType1 = int.Parse(_DdpaperType1.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled2 = _DdpaperType2.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperType2 = int.Parse(_DdpaperType2.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled3 = _DdpaperType3.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperType3 = int.Parse(_DdpaperType3.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled4 = _DdpaperType4.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperType4 = int.Parse(_DdpaperType4.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled5 = _DdpaperType5.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperType5 = int.Parse(_DdpaperType5.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperTypeEnabled6 = _DdpaperType6.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperType6 = int.Parse(_DdpaperType6.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled1 = _DdPaperColor1.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperColor1 = int.Parse(_DdPaperColor1.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled2 = _DdPaperColor2.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperColor2 = int.Parse(_DdPaperColor2.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled3 = _DdPaperColor3.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperColor3 = int.Parse(_DdPaperColor3.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled4 = _DdPaperColor4.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperColor4 = int.Parse(_DdPaperColor4.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled5 = _DdPaperColor5.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperColor5 = int.Parse(_DdPaperColor5.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PaperColorEnabled6 = _DdPaperColor6.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.PaperColor6 = int.Parse(_DdPaperColor6.Value);
                SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled1 = _TxtPriority1.IsEnabled;
                // The priority is written only when it is enabled. A disabled priority keeps its
                // previously stored number, which may be -1.
                if (SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled1)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.Priority1 = int.Parse(_TxtPriority1.Value);
                }
                SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled2 = _TxtPriority2.IsEnabled;
                if (SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled2)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.Priority2 = int.Parse(_TxtPriority2.Value);
                }
                SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled3 = _TxtPriority3.IsEnabled;
                if (SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled3)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.Priority3 = int.Parse(_TxtPriority3.Value);
                }
                SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled4 = _TxtPriority4.IsEnabled;
                if (SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled4)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.Priority4 = int.Parse(_TxtPriority4.Value);
                }
                SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled5 = _TxtPriority5.IsEnabled;
                if (SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled5)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.Priority5 = int.Parse(_TxtPriority5.Value);
                }
                SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled6 = _TxtPriority6.IsEnabled;
                if (SmartConfigSet.SmartDefault.PaperManagement.PriorityEnabled6)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.Priority6 = int.Parse(_TxtPriority6.Value);
                }
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled1 = _DdEnableAutoSelection1.IsEnabled;
                // Any value other than Enable, including Invalid, is stored as Disable.
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection1 = int.Parse(_DdEnableAutoSelection1.Value) == (int)SpecificProductConfigSet.effect.Enable ? (int)SpecificProductConfigSet.effect.Enable : (int)SpecificProductConfigSet.effect.Disable;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled2 = _DdEnableAutoSelection2.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection2 = int.Parse(_DdEnableAutoSelection2.Value) == (int)SpecificProductConfigSet.effect.Enable ? (int)SpecificProductConfigSet.effect.Enable : (int)SpecificProductConfigSet.effect.Disable;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled3 = _DdEnableAutoSelection3.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection3 = int.Parse(_DdEnableAutoSelection3.Value) == (int)SpecificProductConfigSet.effect.Enable ? (int)SpecificProductConfigSet.effect.Enable : (int)SpecificProductConfigSet.effect.Disable;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled4 = _DdEnableAutoSelection4.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection4 = int.Parse(_DdEnableAutoSelection4.Value) == (int)SpecificProductConfigSet.effect.Enable ? (int)SpecificProductConfigSet.effect.Enable : (int)SpecificProductConfigSet.effect.Disable;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled5 = _DdEnableAutoSelection5.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection5 = int.Parse(_DdEnableAutoSelection5.Value) == (int)SpecificProductConfigSet.effect.Enable ? (int)SpecificProductConfigSet.effect.Enable : (int)SpecificProductConfigSet.effect.Disable;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelectionEnabled6 = _DdEnableAutoSelection6.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.EnableAutoSelection6 = int.Parse(_DdEnableAutoSelection6.Value) == (int)SpecificProductConfigSet.effect.Enable ? (int)SpecificProductConfigSet.effect.Enable : (int)SpecificProductConfigSet.effect.Disable;
                SmartConfigSet.SmartDefault.PaperManagement.DisplayPopupRequiredEnabled = _DdDisplayPopupRequired.IsEnabled;
                // The popup and global preference values are written only when enabled. Otherwise
                // the stored values stay unchanged.
                if (SmartConfigSet.SmartDefault.PaperManagement.DisplayPopupRequiredEnabled)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.DisplayPopupRequiredValue = Convert.ToInt32(_DdDisplayPopupRequired.Value);
                }
                SmartConfigSet.SmartDefault.PaperManagement.GlobalPaperPreferencesEnabled = _DdGlobalPaperPreferences.IsEnabled;
                if (SmartConfigSet.SmartDefault.PaperManagement.GlobalPaperPreferencesEnabled)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.GlobalPaperPreferencesValue = Convert.ToInt32(_DdGlobalPaperPreferences.Value);
                }
                SmartConfigSet.SmartDefault.PaperManagement.BypassTrayConfirmationPromptEnabled = _DDByPassTrayPrompt.IsEnabled;
                // The prompt value is always parsed and stored, whether or not the prompt is
                // enabled.
                SmartConfigSet.SmartDefault.PaperManagement.BypassTrayConfirmationPromptValue = int.Parse(_DDByPassTrayPrompt.Value);
                SmartConfigSet.SmartDefault.PaperManagement.ByPassTrayPromptCloseAfterEnabled = _TxtByPassTrayPromptCloseAfter.IsEnabled;
                if (SmartConfigSet.SmartDefault.PaperManagement.ByPassTrayPromptCloseAfterEnabled)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.BypassTrayPromptCloseAfterValue = int.Parse(_TxtByPassTrayPromptCloseAfter.Value);
                }
                // This check runs even when the close-after box is disabled. A "-1" left in the
                // box is stored as 7, so it is never saved as -1.
                if (_TxtByPassTrayPromptCloseAfter.Value == "-1")
                {
                    SmartConfigSet.SmartDefault.PaperManagement.BypassTrayPromptCloseAfterValue = 7;
                }
                SmartConfigSet.SmartDefault.PaperManagement.OtherAdjustableEnabled = _DDOtherAdjustibleTrayPrompt.IsEnabled;
                SmartConfigSet.SmartDefault.PaperManagement.OtherAdjustableValue = int.Parse(_DDOtherAdjustibleTrayPrompt.Value);
                SmartConfigSet.SmartDefault.PaperManagement.OtherTrayPromptCloseAfterEnabled = _TxtOtherTrayPromptCloseAfter.IsEnabled;
                if (SmartConfigSet.SmartDefault.PaperManagement.OtherTrayPromptCloseAfterEnabled)
                {
                    SmartConfigSet.SmartDefault.PaperManagement.OtherTrayPromptCloseAfterValue = int.Parse(_TxtOtherTrayPromptCloseAfter.Value);
                }
                if (_TxtOtherTrayPromptCloseAfter.Value == "-1")
                {
                    SmartConfigSet.SmartDefault.PaperManagement.OtherTrayPromptCloseAfterValue = 7;
                }
                #endregion PaperManagement
            }
            base.GetValues();
        }

        public override bool HasErrors()
        {
            // This needs SmartConfigSet to be set, because it is read without a null check. The
            // apply result is passed on before the base class decides.
            SetResults(SmartConfigSet.SmartDefault.PaperManagement.ConfigSetApplyResult);
            return base.HasErrors();
        }

        /// <summary>
        /// Builds a script that defines NavigateToGroupPaperManagement but does not call it. The
        /// SelectedSubTabGroup query value "1" to "6" picks a section. The page then jumps to that
        /// section's anchor after 2000 ms, or 2500 ms for "4". Any other value does nothing.
        /// </summary>
        private string NavigateToGroupPaperManagement_SubTabGroup()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            sb.AppendLine("function NavigateToGroupPaperManagement()");
            sb.AppendLine("{");
            sb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
            sb.AppendLine(" switch (SelectedSubTabGroup)");
            sb.AppendLine("{ ");
            sb.AppendLine(" case '1':");
            // The ClientID is inserted as the hash target, so the section box must render with
            // that ID.
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + boxPaperManagement.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            sb.AppendLine("case '2':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox1.ClientID + "'; }, 2000); ");
            sb.AppendLine(" return; ");
            sb.AppendLine(" case '3':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox9.ClientID + "'; }, 2000); ");
            sb.AppendLine("  return; ");

            sb.AppendLine(" case '4':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox8.ClientID + "'; }, 2500); ");
            sb.AppendLine("  return ;");

            sb.AppendLine(" case '5':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + boxSMTP.ClientID + "'; }, 2000); ");
            sb.AppendLine("  return ;");

            sb.AppendLine(" case '6':");
            sb.AppendLine("setTimeout(function() { window.location.hash = '#" + boxTrayConfirmation.ClientID + "'; }, 2000); ");
            sb.AppendLine("  return ;");

            sb.AppendLine(" default:");
            sb.AppendLine("return; ");
            sb.AppendLine("}");
            sb.AppendLine("}");
            sb.AppendLine("</script>");
            return sb.ToString();
        }
        #endregion Public Methods

        #region For web control
        #region BoundBox Paper Management

        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxPaperManagement;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head4;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body4;
        protected System.Web.UI.WebControls.Table PaperManagementTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperType;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPaperColor;
        #endregion BoundBox Paper Management

        #region BoundBox Paper Management And Paper Handling

        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableNearest;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableReplace;

        #endregion BoundBox Paper Managment And Paper Handling

        #region BoundBox Paper Save/Restore Setting
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox9;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head10;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body10;
        protected System.Web.UI.WebControls.Table Table7;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDisplayPopupRequired;
        #endregion BoundBox Paper Save/Restore Setting

        #region BoundBox System Tray Management Setting
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox8;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head9;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body9;
        protected System.Web.UI.WebControls.Table Table6;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPaperSizePreferences;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdGlobalPaperPreferences;
        #endregion BoundBox System Tray Management Setting

        #region BoundBox SMTP Setting
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxSMTP;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table tblSMTP;
        #endregion BoundBox SMTP Setting

        #region BoundBox Tray Management (Required Trays)
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table RequiredTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdTrayType1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperSize1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperType1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPaperColor1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPriority1;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableAutoSelection1;
        #endregion BBoundBox System Tray Management (Required Trays)

        #region BoundBox Tray Management (Optional Trays)
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table OptionalTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdTrayType2;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperSize2;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperType2;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPaperColor2;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPriority2;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableAutoSelection2;
        #endregion BBoundBox System Tray Management (Optional Trays)

        #region BoundBox Optional Tray 3
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox4;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head5;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body5;
        protected System.Web.UI.WebControls.Table Table2;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdTrayType3;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperSize3;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperType3;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPaperColor3;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPriority3;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableAutoSelection3;
        #endregion BBoundBox Optional Tray 3

        #region BoundBox Optional Tray 4
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox5;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head6;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body6;
        protected System.Web.UI.WebControls.Table Table3;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdTrayType4;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperSize4;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperType4;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPaperColor4;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPriority4;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableAutoSelection4;
        #endregion BBoundBox Optional Tray 4

        #region BoundBox Optional Tray 6
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox7;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head8;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body8;
        protected System.Web.UI.WebControls.Table Table5;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdTrayType6;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperSize6;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperType6;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPaperColor6;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPriority6;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableAutoSelection6;
        #endregion BBoundBox Optional Tray 6

        #region BoundBox Optional Tray 5
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox6;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head7;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body7;
        protected System.Web.UI.WebControls.Table Table4;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdTrayType5;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperSize5;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdpaperType5;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPaperColor5;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPriority5;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnableAutoSelection5;
        #endregion BBoundBox Optional Tray 5

        #region BoundBox Bypass Tray Settings
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxTrayConfirmation;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head12;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body12;
        protected System.Web.UI.WebControls.Table tblTrayConfirmation;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DDByPassTrayPrompt;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtByPassTrayPromptCloseAfter;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DDOtherAdjustibleTrayPrompt;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtOtherTrayPromptCloseAfter;
        #endregion BBoundBox Bypass Tray Settings

        #endregion For web control
    }
}
