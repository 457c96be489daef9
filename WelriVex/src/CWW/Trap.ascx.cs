using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Infra;


namespace Obrefen.CWW
{
    /// <summary>
    /// Trap registration panel. The operator picks a trap action, and in device edit mode can tick
    /// individual trap destinations to clear.
    /// </summary>
    public class Devices_ConfigSets_Protocol_Trap_TrapCtrl : CWWConfigSetBaseCtrl
    {
        #region Protected Data Members
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxTrap;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblNotSupported;
        protected System.Web.UI.WebControls.Table TrapActionTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TrapAction;
        protected System.Web.UI.WebControls.RadioButtonList _RdoTrapAction;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox _TrapList;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.HiddenField _HidSelectedTraps;
        protected System.Web.UI.WebControls.GridView _TrapListGridview;
        #endregion

        #region Private Data Members
        private CustomValidator _Validator = new System.Web.UI.WebControls.CustomValidator();
        #endregion
        #region Overrides Region
        /// <summary>
        /// The validator is added here so it takes part in page validation on every request. The
        /// radio items must exist before view state and the posted selection are applied.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this._Validator.ServerValidate += new ServerValidateEventHandler(this._Validator_ServerValidate);
            this.Controls.Add(this._Validator);
            base.OnInit(e);

            if (this.ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
                // The radio values 1 to 4 are the numbers stored in TrapActionValue. Value 2,
                // clear selected traps, is offered only in DeviceEdit mode, and GetValues and the
                // validator both test for 2.
                _RdoTrapAction.Items.Add(new ListItem("SDE_REGISTER_TRAPS", 1.ToString()));
                if (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
                {
                    _RdoTrapAction.Items.Add(new ListItem(getString("SDE_CLEAR_SELECTED_TRAPS") + "<sup>[1]</sup>", 2.ToString()));
                    BoundBox_Foot1.Controls.Add(new Gardetra.WidgetsServerControls.BoundBox_Foot_Note("[1] " + getString("SDE_CLEARING_SELECTED_TRAPS")));
                }
                // These labels are resource keys. OnPreRender translates them together with the
                // first item.
                _RdoTrapAction.Items.Add(new ListItem("SDE_CLEAR_TRAPS_SERVER", 3.ToString()));
                _RdoTrapAction.Items.Add(new ListItem("SDE_CLEAR_ALL_TRAPS", 4.ToString()));
                _RdoTrapAction.SelectedValue = 1.ToString();
                _TrapAction.AddCtrlToCustomControl(_RdoTrapAction);

                // A configuration set edit has no single device, so the per-device trap list is
                // hidden.
                _TrapList.Visible = (this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit) ? false : true;
            }

            boxTrap.Visible = (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties) ? false : true;
            this._TrapListGridview.RowDataBound += new GridViewRowEventHandler(this._TrapListGridview_RowDataBound);

            // The grid is bound during init so its rows and checkboxes exist when the postback is
            // processed.
            bindIt();
        }

        /// <summary>
        /// When the action is 2, at least one destination must be ticked. The ticked rows are read
        /// from the hidden field that the client script fills.
        /// </summary>
        private void _Validator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Validate here, only if Trap list supported
            if (this.SmartConfigSet.SmartProtocol.Traps.TrapList.Count > 0)
            {
                // The grid is rebound so it matches the current trap list before the selection is
                // checked.
                bindIt();
                if ((this.ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit) && (this._TrapAction.IsEnabled) && int.Parse(_RdoTrapAction.SelectedValue) == 2)
                {
                    bool trapselected = false;
                    // The hidden field holds row indexes, each preceded by '|'. For example "|0|3"
                    // selects rows 0 and 3. The empty pieces that Split produces are skipped.
                    string[] selectedtrapsarray = this._HidSelectedTraps.Value.Split('|');
                    foreach (string i in selectedtrapsarray)
                    {
                        if (i.Trim().Length > 0)
                        {
                            trapselected = true;
                        }
                    }

                    this._TrapAction.ShowError = !(trapselected);
                    if (this._TrapAction.ShowError)
                    {
                        this._TrapAction._CustomValidator.Text = getString("SDE_SELECT_TRAP_DESTINATIONS");
                        this._TrapAction._CustomValidator.IsValid = false;
                    }
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            SetStringTranslation(_RdoTrapAction.Items);
            base.OnPreRender(e);
        }

        /// <summary>
        /// Wires up the client-side selection. The header checkbox selects all rows, and each row
        /// checkbox adds or removes its "|index" entry in the hidden field.
        /// </summary>
        private void _TrapListGridview_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Select all checkbox
            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox chkAllTraps = (CheckBox)e.Row.FindControl("_TrapSelectAll");
                if (this.ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
                {
                    // SelectAllCheckboxes is a client-side script function that must be present on
                    // the page.
                    chkAllTraps.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + _TrapListGridview.ClientID + "');");
                }
                else
                {
                    chkAllTraps.Visible = false;
                }
            }

            // Actual strings
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                CheckBox chkTrapSelect = (CheckBox)e.Row.FindControl("_TrapSelect");
                chkTrapSelect.Visible = (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties) ? false : true;


                // Translate traps
                int traptype = ((TrapClientInformation)e.Row.DataItem).TrapType;
                Discovery.ManufacturerType traptype_manuftype = ((TrapClientInformation)e.Row.DataItem).TrapManufacturerType;

                // Translate protocol
                ADDRESSTYPE trapclientaddtype = ((TrapClientInformation)e.Row.DataItem).TrapClientAddType;

                Gardetra.WidgetsServerControls.StyledLabel lblTraps = (Gardetra.WidgetsServerControls.StyledLabel)e.Row.FindControl("_LblTraps");
                Gardetra.WidgetsServerControls.StyledLabel lblProtocol = (Gardetra.WidgetsServerControls.StyledLabel)e.Row.FindControl("_LblProtocol");

                lblTraps.Text = Common.getTrapsTypeString(traptype, traptype_manuftype, LangObject, LangID);
                lblProtocol.Text = Common.getTrapsProtocolString(trapclientaddtype, LangObject, LangID);
                chkTrapSelect.Visible = (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties) ? false : true;

                // The row index is what gets posted back. GetValues uses it as an index into
                // TrapList, so the grid order must match the list order.
                chkTrapSelect.Attributes.Add("Value", e.Row.RowIndex.ToString());
                System.Text.StringBuilder trapselectsb = new System.Text.StringBuilder();
                trapselectsb.Append("if(this.checked) {");
                trapselectsb.Append("document.getElementById('" + this._HidSelectedTraps.ClientID + "').value += '|");
                trapselectsb.Append(e.Row.RowIndex.ToString() + "'; } else { ");
                trapselectsb.Append("document.getElementById('" + this._HidSelectedTraps.ClientID + "').value = ");
                trapselectsb.Append("document.getElementById('" + this._HidSelectedTraps.ClientID + "').value.replace(/\\|" + e.Row.RowIndex.ToString() + "(?=\\||$)/,'')" + "; }");
                if (chkTrapSelect.Visible)
                    chkTrapSelect.Attributes.Add("Onclick", trapselectsb.ToString());
            }
        }

        /// <summary>
        /// Fills the trap action from the model. A TrapActionValue of 0 or less leaves the default
        /// selection, which is 1.
        /// </summary>
        public override void SetValues()
        {
            this._TrapAction.IsEnabled = this.SmartConfigSet.SmartProtocol.Traps.TrapActionEnabled;
            if (this.SmartConfigSet.SmartProtocol.Traps.TrapActionValue > 0)
            {
                this._RdoTrapAction.SelectedValue = this.SmartConfigSet.SmartProtocol.Traps.TrapActionValue.ToString();
            }

            // A device that does not support traps gets a warning instead of the action and list
            // controls. Configuration set edit has no device, so it never shows this warning.
            if ((!this.SmartConfigSet.SmartProtocol.Traps.IsSupported) && (this.ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit))
            {
                _LblNotSupported.Text = genErrorText(getString("SDE_TRAPS_NOT_SUPPORTED"), IconType.WarningLight);
                _LblNotSupported.Visible = true;
                TrapActionTable.Visible = false;
                BoundBox_Foot1.Visible = false;
                _TrapList.Visible = false;
            }
            else if (this.ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // Clearing Traps makes the next access produce a fresh instance, which then
                // refreshes its list from the device.
                this.SmartConfigSet.SmartProtocol.Traps = null;
                this.SmartConfigSet.SmartProtocol.Traps.RefreshTrapList();

                // Force a call to get the datasource again.
                bindIt();
            }

            // Add to summary data collection
            if (this._TrapAction.IsEnabled)
            {
                // The summary shows the translated text of the selected action, and only while the
                // action is enabled.
                this.AddToSummaryCollection(this._TrapAction, true, Common.GetString(_RdoTrapAction.SelectedItem.Text), this._TrapAction);
            }
            else
            {
                this.RemoveFromSummaryCollection(this._TrapAction);
            }

            base.SetValues();
        }

        /// <summary>
        /// Translates the grid headers and binds the trap list only after traps have been loaded.
        /// Because each call translates the current header text again, the headers are expected to
        /// still hold resource keys.
        /// </summary>
        private void bindIt()
        {
            foreach (DataControlField c in this._TrapListGridview.Columns)
            {
                c.HeaderText = getString(c.HeaderText);
            }

            if (this.SmartConfigSet.SmartProtocol.IsTrapsLoaded)
            {
                this._TrapListGridview.DataSource = this.SmartConfigSet.SmartProtocol.Traps.TrapList;
                this._TrapListGridview.DataBind();
            }
        }


        /// <summary>
        /// Saves the chosen action. For action 2, it marks the ticked destinations so that they are
        /// deregistered when the set is applied.
        /// </summary>
        public override void GetValues()
        {
            // Get to summary data collection
            if (this._TrapAction.IsEnabled)
            {
                AddToSummaryCollection(this._TrapAction, false, Common.GetString(_RdoTrapAction.SelectedItem.Text), this._TrapAction);
            }
            else
            {
                this.RemoveFromSummaryCollection(this._TrapAction);
            }

            // Write back
            this.SmartConfigSet.SmartProtocol.Traps.TrapActionEnabled = this._TrapAction.IsEnabled;
            // An empty selection keeps the earlier TrapActionValue instead of parsing an empty
            // string.
            if (_RdoTrapAction.SelectedValue.Length > 0)
            {
                this.SmartConfigSet.SmartProtocol.Traps.TrapActionValue = int.Parse(_RdoTrapAction.SelectedValue);
            }
            // Need this to Get the trap List so that a merge can happen correctly.
            // Force a call to get the datasource again.
            bindIt();

            if (this.SmartConfigSet.SmartProtocol.Traps.TrapActionValue == 2)
            {
                string[] selectedtrapsarray = this._HidSelectedTraps.Value.Split('|');
                foreach (string i in selectedtrapsarray)
                {
                    if (i.Trim().Length > 0)
                    {
                        // Each index refers to the freshly bound TrapList, so the list order must
                        // be unchanged since the page was rendered. An index outside the list
                        // throws.
                        this.SmartConfigSet.SmartProtocol.Traps.TrapList[int.Parse(i)].DeRegisterTraps = true;
                    }
                }
            }
            base.GetValues();
        }

        /// <summary>
        /// The apply result of the trap settings is reported before the base class decides whether
        /// there were errors.
        /// </summary>
        public override bool HasErrors()
        {
            this.SetResults(this.SmartConfigSet.SmartProtocol.Traps.ConfigSetApplyResult);
            return base.HasErrors();
        }
        #endregion
    }
}
