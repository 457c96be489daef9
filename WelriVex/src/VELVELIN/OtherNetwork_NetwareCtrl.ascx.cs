/*
 * Binds a NetWare settings panel to the OtherNetwork protocol object of a config set and to the
 * NetWare service lock in its security settings. OnInit fills the dropdowns with enum-backed
 * options and registers which fields are disabled by which switch. SetValues copies each stored
 * enabled flag and value into its field and rebuilds the summary, and GetValues does the reverse
 * once the user submits. A server-side validator checks the server-name fields, OnPreRender adds
 * hints, client script and last-moment disabling, and HasErrors loads the results of the last
 * apply. Much of the behaviour branches on ModeType, mainly between template editing, device
 * editing and the read-only device properties view.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Obrefen.VELVELIN;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.Net.Utilities;

using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Panel control whose fields each mirror one enabled flag and one value on OtherNetworkBase;
    /// the base class supplies ModeType, SmartConfigSet, the summary collection and the SetValues
    /// and GetValues hooks that this class extends.
    /// </summary>
    public class Devices_ConfigSets_Protocol_OtherNetwork_NetwareCtrl : CWW.CWWConfigSetBaseCtrl
    {
        public BoundBox boxNetware;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        /// <summary>
        /// Layout table for the main group; it gets extra cell padding only in the device
        /// properties view.
        /// </summary>
        protected Table tblNetware;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected Table GeneralTable;
        /// <summary>
        /// Master protocol switch whose selected value is "1" or "0"; the validator, the summary,
        /// the write-back in GetValues and the dependency lists all key off it.
        /// </summary>
        protected ConfigSetItemCtrl _DdNetwareEnabled;
        /// <summary>
        /// Its option values are the integer FilingTransport values, and the option order matters
        /// because OnPreRender addresses the IP option by index 1.
        /// </summary>
        protected ConfigSetItemCtrl _DdFilingTransport;
        protected ConfigSetItemCtrl _DdFrameType;
        protected ConfigSetItemCtrl _TxtPollingInterval;
        protected ConfigSetItemCtrl _TxtPrintServer;
        /// <summary>
        /// Unlike the other fields, the codeword is written back in GetValues whatever state the
        /// protocol switch is in.
        /// </summary>
        protected ConfigSetItemCtrl _TxtCodeword;
        protected ConfigSetItemCtrl _DdConnectionMode;
        protected BoundBox boxSAP;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Table SAPTable;
        /// <summary>
        /// Second-level switch: it is itself a dependent of the protocol switch and is the parent
        /// of the frequency box.
        /// </summary>
        protected ConfigSetItemCtrl _DdSapEnabled;
        protected ConfigSetItemCtrl _TxtSapFrequency;
        protected BoundBox boxBinderyServer;
        protected BoundBox_Head BoundBox_Head4;
        protected BoundBox_Body BoundBox_Body4;
        protected Table BinderyServerTable;
        /// <summary>
        /// The four server boxes are stored, validated and summarised independently, with the same
        /// rule applied to each.
        /// </summary>
        protected ConfigSetItemCtrl _TxtBinderyFileServer1;
        protected ConfigSetItemCtrl _TxtBinderyFileServer2;
        protected ConfigSetItemCtrl _TxtBinderyFileServer3;
        protected ConfigSetItemCtrl _TxtBinderyFileServer4;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected Table NDSTable;
        /// <summary>
        /// Dependent of two parents, the protocol switch and the filing transport dropdown, and the
        /// only field whose validation also depends on another field's value.
        /// </summary>
        protected ConfigSetItemCtrl _TxtNDSServerNameOrIPAddress;
        protected ConfigSetItemCtrl _TxtNDSTree;
        protected ConfigSetItemCtrl _TxtNDSContext;

        // validation
        System.Web.UI.WebControls.CustomValidator _CustomValidator = new CustomValidator();
        protected override void OnInit(EventArgs e)
        {
#region event hook up           
            // The validator is hooked up and added before base.OnInit so it is already part of the
            // control tree during the base initialisation.
            _CustomValidator.ServerValidate += _CustomValidator_ServerValidate;
            // Adding it to Controls puts it into the page's control tree; ASP.NET only runs
            // validation for validators that are in the tree.
            Controls.Add(_CustomValidator);

#endregion event hook up

            base.OnInit(e);

            // Option values are the integer enum values as strings; GetValues parses them back
            // with Int32.Parse, so the text values and the enums must stay in step.
            _DdFilingTransport.AddItem(new System.Web.UI.WebControls.ListItem("SDE_IPX", ((int)OtherNetworkBase.FilingTransport.IPX).ToString()), true);
            // Must stay the second item: OnPreRender disables Items[1] expecting it to be the IP
            // option.
            _DdFilingTransport.AddItem(new System.Web.UI.WebControls.ListItem("SDE_IP", ((int)OtherNetworkBase.FilingTransport.IPvx).ToString()), true);

            // Outside template editing, choosing the first transport option disables the server
            // name or address box, because that box is only meaningful for IP filing.
            if (ModeType != ModeType.ConfigSetEdit)
            {
                _DdFilingTransport.ControlTestValue = ((int)OtherNetworkBase.FilingTransport.IPX).ToString();
                // This box is also registered under the protocol switch further down, so either
                // parent can disable it.
                _DdFilingTransport.DependChildCtrls.Add(_TxtNDSServerNameOrIPAddress);
            }

            // Five frame-type options; SetValues selects one by the stored integer's ToString and
            // GetValues parses the selected value back, so each stored value needs a matching
            // option here.
            _DdFrameType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_AUTOMATIC", ((int)OtherNetworkBase.FrameType.Auto).ToString()), true);
            _DdFrameType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ETHERNET_II", ((int)OtherNetworkBase.FrameType.Ethernet_II).ToString()), true);
            _DdFrameType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ETHERNET_8022", ((int)OtherNetworkBase.FrameType.Ethernet_802_2).ToString()), true);
            _DdFrameType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_ETHERNET_8023", ((int)OtherNetworkBase.FrameType.Ethernet_802_3).ToString()), true);
            _DdFrameType.AddItem(new System.Web.UI.WebControls.ListItem("SDE_SNAP", ((int)OtherNetworkBase.FrameType.Ethernet_SNAP).ToString()), true);

            // Two connection modes, stored as the integer ConnectionType value the same way as the
            // other dropdowns.
            _DdConnectionMode.AddItem(new System.Web.UI.WebControls.ListItem("SDE_BINDERY", ((int)OtherNetworkBase.ConnectionType.BINDERY).ToString()), true);
            _DdConnectionMode.AddItem(new System.Web.UI.WebControls.ListItem("SDE_DIRECTORY_SERVICES", ((int)OtherNetworkBase.ConnectionType.DIRECTORY_SERVICE).ToString()), true);


            // With the protocol switch at "0", every field registered below is disabled together
            // as its dependent.
            _DdNetwareEnabled.ControlTestValue = "0";

            _DdNetwareEnabled.DependChildCtrls.Add(_DdFilingTransport);
            _DdNetwareEnabled.DependChildCtrls.Add(_DdFrameType);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtPollingInterval);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtPrintServer);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtCodeword);
            _DdNetwareEnabled.DependChildCtrls.Add(_DdConnectionMode);
            // The advertising switch is registered here, but its frequency box is not; that box is
            // disabled by the advertising switch's own dependency and by the pre-render script and
            // flag.
            _DdNetwareEnabled.DependChildCtrls.Add(_DdSapEnabled);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtBinderyFileServer1);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtBinderyFileServer2);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtBinderyFileServer3);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtBinderyFileServer4);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtNDSServerNameOrIPAddress);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtNDSTree);
            _DdNetwareEnabled.DependChildCtrls.Add(_TxtNDSContext);

            // With advertising at "0", only its frequency box is disabled.
            _DdSapEnabled.ControlTestValue = "0";
            // Example: protocol "1" and advertising "0" leaves every other field alone but
            // disables the frequency box.
            _DdSapEnabled.DependChildCtrls.Add(_TxtSapFrequency);

            // The read-only properties view gets wider cell spacing; the edit modes keep the
            // table's default padding.
            if (ModeType == ModeType.DeviceProperties)
            {
                // Eight pixels of padding between the cells of the main table.
                tblNetware.CellPadding = 8;
            }
        }

        /// <summary>
        /// Reports problems through each field's own validator and ShowError flag rather than
        /// through args.IsValid, so several fields can be flagged in one pass and checking does not
        /// stop at the first error.
        /// </summary>
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Every check in this handler is skipped while the protocol switch reads "0", so
            // values in disabled fields never block a save.
            if (_DdNetwareEnabled.Value != "0")
            {
                // Fields that arrived disabled are not checked, so a stored value the user cannot
                // edit is not flagged.
                if (_TxtPrintServer.IsEnabled)
                {
                    // A print server name is rejected only for containing a space; an empty name
                    // passes. The length test adds nothing, since a value containing a space is
                    // never empty.
                    _TxtPrintServer.ShowError = (_TxtPrintServer.Value.Contains(" ") && _TxtPrintServer.Value.Length > 0);

                    if (_TxtPrintServer.ShowError)
                    {
                        // The message is the localised SDE_BAD_VALUE resource, shared by every
                        // check in this handler.
                        _TxtPrintServer._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        // Marking the field's own validator invalid is what shows the message next
                        // to that field.
                        _TxtPrintServer._CustomValidator.IsValid = false;
                    }
                }

                // Example: an empty value gives Length 0, so the whole expression is false and the
                // field passes even though both format checks fail.
                if (_TxtBinderyFileServer1.IsEnabled)
                {
                    // A server entry passes if it is empty, a valid IP address, or a valid domain
                    // name; anything else marks the field in error. The same rule applies to all
                    // four server boxes.
                    _TxtBinderyFileServer1.ShowError = (!AddressUtil.IsIpAddressValid(_TxtBinderyFileServer1.Value) && !Common.IsValidDomainName(_TxtBinderyFileServer1.Value) && _TxtBinderyFileServer1.Value.Length > 0);

                    if (_TxtBinderyFileServer1.ShowError)
                    {
                        _TxtBinderyFileServer1._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtBinderyFileServer1._CustomValidator.IsValid = false;
                    }
                }

                // Same rule as the first server box; the checks are copied per box, so a change to
                // the rule has to be made in all four places.
                if (_TxtBinderyFileServer2.IsEnabled)
                {
                    _TxtBinderyFileServer2.ShowError = (!AddressUtil.IsIpAddressValid(_TxtBinderyFileServer2.Value) && !Common.IsValidDomainName(_TxtBinderyFileServer2.Value) && _TxtBinderyFileServer2.Value.Length > 0);

                    if (_TxtBinderyFileServer2.ShowError)
                    {
                        _TxtBinderyFileServer2._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtBinderyFileServer2._CustomValidator.IsValid = false;
                    }
                }

                if (_TxtBinderyFileServer3.IsEnabled)
                {
                    _TxtBinderyFileServer3.ShowError = (!AddressUtil.IsIpAddressValid(_TxtBinderyFileServer3.Value) && !Common.IsValidDomainName(_TxtBinderyFileServer3.Value) && _TxtBinderyFileServer3.Value.Length > 0);

                    if (_TxtBinderyFileServer3.ShowError)
                    {
                        _TxtBinderyFileServer3._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtBinderyFileServer3._CustomValidator.IsValid = false;
                    }
                }

                if (_TxtBinderyFileServer4.IsEnabled)
                {
                    _TxtBinderyFileServer4.ShowError = (!AddressUtil.IsIpAddressValid(_TxtBinderyFileServer4.Value) && !Common.IsValidDomainName(_TxtBinderyFileServer4.Value) && _TxtBinderyFileServer4.Value.Length > 0);

                    if (_TxtBinderyFileServer4.ShowError)
                    {
                        _TxtBinderyFileServer4._CustomValidator.Text = getString("SDE_BAD_VALUE");
                        _TxtBinderyFileServer4._CustomValidator.IsValid = false;
                    }
                }

                // Checked only when the box is enabled; when the first transport option is chosen
                // and dependencies are applied, this box is disabled and skipped here.
                if (_TxtNDSServerNameOrIPAddress.IsEnabled)
                {
                    // The server name or address is checked as an IP address or domain name only
                    // when the IP filing transport is chosen; with the other transport any text is
                    // accepted.
                    if (_DdFilingTransport.Value == ((int)OtherNetworkBase.FilingTransport.IPvx).ToString())
                    {
                        // Under the other transport ShowError is not recalculated in this handler
                        // and stays as it was before validation.
                        _TxtNDSServerNameOrIPAddress.ShowError = (!AddressUtil.IsIpAddressValid(_TxtNDSServerNameOrIPAddress.Value) && !Common.IsValidDomainName(_TxtNDSServerNameOrIPAddress.Value) && _TxtNDSServerNameOrIPAddress.Value.Length > 0);

                        if (_TxtNDSServerNameOrIPAddress.ShowError)
                        {
                            _TxtNDSServerNameOrIPAddress._CustomValidator.Text = getString("SDE_BAD_VALUE");
                            _TxtNDSServerNameOrIPAddress._CustomValidator.IsValid = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after postback handling and validation, so it sees the submitted and validated
        /// state; field setup comes before base.OnPreRender and the client script and final
        /// Disabled flag come after it.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            //Do not enable Filing Transport IP Option when the server name or IP address is not supported
            if ((!((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareServerNameOrIPAddressEnabled) && (ModeType != ModeType.ConfigSetEdit))
            {
                // Index 1 is the IP transport option given the order used in OnInit; only that
                // option is turned off, while the first one stays selectable. Template editing
                // keeps both options.
                _DdFilingTransport.DdValue.Items[1].Enabled = false;
            }

            // Clicking the protocol switch calls the page's client-side CheckConflict function.
            _DdNetwareEnabled.AddControlAttrib("OnClick", "CheckConflict();");

            // Puts the label hint under the box instead of beside it, so the extra label added
            // next shows below the input.
            _TxtNDSServerNameOrIPAddress.RenderLabelHintBelow = true;
            // The added label carries the SDE_FOR_IP_FILING resource text, noting that the box
            // applies to IP filing.
            _TxtNDSServerNameOrIPAddress.AddCtrlToLabel(new StyledLabel("SDE_FOR_IP_FILING"));

            // The ranges in these hints are display text only; nothing in this control enforces
            // 1-240 or 15-300.
            _TxtPollingInterval.ControlHint = getString("SDE_SECONDS") + " (1-240)";
            _TxtSapFrequency.ControlHint = getString("SDE_SECONDS") + " (15-300)";

            // Whatever the base does during pre-render sees the hints and attributes set above,
            // but not the OnChange script or the Disabled flag set after this call.
            base.OnPreRender(e);

            // Collects the client-side OnChange script for the protocol switch; it stays empty
            // outside device edit or when the frequency box is disabled on the server.
            var sbScript = new System.Text.StringBuilder();
            // In device edit mode, changing the protocol switch re-evaluates the frequency box on
            // the client: it is disabled when the advertising switch is disabled or the protocol
            // is "0", and the advertising switch's own change handler runs again so its dependents
            // follow.
            if (ModeType == ModeType.DeviceEdit && _TxtSapFrequency.IsEnabled)
            {
                // $get is the ASP.NET AJAX element lookup by client id. Example: advertising
                // dropdown enabled and protocol value '0' gives disabled = (false || true), so the
                // frequency box is disabled; with protocol '1' it becomes enabled again.
                sbScript.AppendLine("$get('" + _TxtSapFrequency.ControlID + "').disabled = " + "($get('" + _DdSapEnabled.ControlID + "').disabled || " +
                                    "$get('" + _DdNetwareEnabled.ControlID + "').value == '0');");
                // Running the advertising switch's own change handler lets it apply its rule again
                // (frequency disabled at "0"), which the line above would otherwise overwrite.
                sbScript.AppendLine("if(!$get('" + _DdSapEnabled.ControlID + "').disabled) {$get('" + _DdSapEnabled.ControlID + "').onchange();}");
            }

            // This is attached even when the script is empty, leaving a blank OnChange handler.
            _DdNetwareEnabled.AddControlAttrib("OnChange", sbScript.ToString());

            // Server-side counterpart of the script, so the first render already shows the
            // frequency box in the state the client script would produce.
            if (ModeType == ModeType.DeviceEdit)
            {
                //when _DdSapEnabled or _DdNetwareEnabled is off, _TxtSapFrequency will be disabled too
                if (!_DdSapEnabled.BoolValue ||
                    !_DdNetwareEnabled.BoolValue)
                {
                    // Example: advertising on but protocol off gives !true || !false, which is
                    // true, so the box renders disabled although its stored enabled flag is true.
                    _TxtSapFrequency.Disabled = true;
                }
            }
        }

        /// <summary>
        /// Loads every field's enabled flag and value from the stored object, converting integers
        /// with ToString so they match the dropdown option values, then rebuilds the summary, and
        /// calls the base last.
        /// </summary>
        public override void SetValues()
        {
            // IsEnabled comes from the stored enabled flag and BoolValue from the stored setting;
            // the two are kept apart for every field below.
            _DdNetwareEnabled.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareEnabled;
            _DdNetwareEnabled.BoolValue = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareValue;

            _DdFilingTransport.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareFilingTransportEnabled;
            // The stored integer is turned into text so it can select the option whose value is
            // that same integer from OnInit.
            _DdFilingTransport.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareFilingTransportValue.ToString();

            _DdFrameType.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareFrameTypeEnabled;
            _DdFrameType.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareFrameTypeValue.ToString();

            _TxtPollingInterval.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWarePollingIntervalEnabled;
            _TxtPollingInterval.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWarePollingIntervalValue.ToString();

            _TxtPrintServer.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWarePrintServerEnabled;
            _TxtPrintServer.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWarePrintServerValue;

            // The codeword field takes its enabled flag from the stored setting in template
            // editing and from device support in device edit; in any other mode it keeps whatever
            // state it already had.
            if (ModeType == ModeType.ConfigSetEdit)
            {
                _TxtCodeword.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareCodewordEnabled;
            }
            else if (ModeType == ModeType.DeviceEdit)
            {
                // Device support is read from the OtherNetwork object without the cast to
                // OtherNetworkBase that every other access in this method uses.
                _TxtCodeword.IsEnabled = SmartConfigSet.SmartProtocol.OtherNetwork.NetWareCodewordSupported;
            }
            // The value is loaded in every mode, even in modes where the enabled flag above is
            // left untouched.
            _TxtCodeword.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareCodewordValue;

            _DdConnectionMode.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareConnectionModeEnabled;
            _DdConnectionMode.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareConnectionModeValue.ToString();

            _DdSapEnabled.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareSapEnabled;
            _DdSapEnabled.BoolValue = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareSapValue;

            _TxtSapFrequency.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareSapFrequencyEnabled;
            _TxtSapFrequency.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareSapFrequencyValue.ToString();

            _TxtBinderyFileServer1.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer1Enabled;
            _TxtBinderyFileServer1.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer1Value;

            _TxtBinderyFileServer2.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer2Enabled;
            _TxtBinderyFileServer2.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer2Value;

            _TxtBinderyFileServer3.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer3Enabled;
            _TxtBinderyFileServer3.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer3Value;

            _TxtBinderyFileServer4.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer4Enabled;
            _TxtBinderyFileServer4.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer4Value;

            // The same stored flag also decides in OnPreRender whether the IP transport option
            // stays selectable outside template editing.
            _TxtNDSServerNameOrIPAddress.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareServerNameOrIPAddressEnabled;
            _TxtNDSServerNameOrIPAddress.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareServerNameOrIPAddressValue;

            _TxtNDSTree.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareNDSTreeEnabled;
            _TxtNDSTree.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareNDSTreeValue;

            _TxtNDSContext.IsEnabled = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareNDSContextEnabled;
            _TxtNDSContext.Value = ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareNDSContextValue;
            // summary
            AddToSummaryCollection(_DdNetwareEnabled, true);
            // The summary lists the dependent fields only while the protocol is switched on;
            // otherwise they are removed, so a previous "on" state leaves no stale entries.
            if (_DdNetwareEnabled.YesNoDropDownList.SelectedValue == "1")
            {
                // Each entry is linked to the protocol switch through the last argument; the
                // second argument is true here and false in GetValues.
                AddToSummaryCollection(_DdFilingTransport, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_DdFrameType, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtPollingInterval, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtPrintServer, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtCodeword, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_DdConnectionMode, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_DdSapEnabled, true, "", _DdNetwareEnabled);
                // Listed whenever the protocol is on, even if advertising is off and the box
                // itself is disabled.
                AddToSummaryCollection(_TxtSapFrequency, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtBinderyFileServer1, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtBinderyFileServer2, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtBinderyFileServer3, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtBinderyFileServer4, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtNDSServerNameOrIPAddress, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtNDSTree, true, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtNDSContext, true, "", _DdNetwareEnabled);
            }
            else
            {
                // Removing an entry that is not in the summary collection is not guarded against
                // here; the removal runs for all fifteen dependents on every call with the switch
                // off.
                RemoveFromSummaryCollection(_DdFilingTransport);
                RemoveFromSummaryCollection(_DdFrameType);
                RemoveFromSummaryCollection(_TxtPollingInterval);
                RemoveFromSummaryCollection(_TxtPrintServer);
                RemoveFromSummaryCollection(_TxtCodeword);
                RemoveFromSummaryCollection(_DdConnectionMode);
                RemoveFromSummaryCollection(_DdSapEnabled);
                RemoveFromSummaryCollection(_TxtSapFrequency);
                RemoveFromSummaryCollection(_TxtBinderyFileServer1);
                RemoveFromSummaryCollection(_TxtBinderyFileServer2);
                RemoveFromSummaryCollection(_TxtBinderyFileServer3);
                RemoveFromSummaryCollection(_TxtBinderyFileServer4);
                RemoveFromSummaryCollection(_TxtNDSServerNameOrIPAddress);
                RemoveFromSummaryCollection(_TxtNDSTree);
                RemoveFromSummaryCollection(_TxtNDSContext);
            }

            // Called after all fields and summary entries are set, so the base sees the loaded
            // state.
            base.SetValues();
        }

        /// <summary>
        /// Runs in this order: summary update, protocol switch write-back, security lock,
        /// conditional write-back of the dependent fields, then the codeword and the base call.
        /// Example in device edit with the switch off and a supported lock: NetWareValue becomes
        /// false, NetWareLocked becomes true, the dependent fields keep their stored values and the
        /// codeword is still written.
        /// </summary>
        public override void GetValues()
        {
            // summary
            AddToSummaryCollection(_DdNetwareEnabled, false);
            
            // Uses the posted selection, so the summary shows what the user submitted rather than
            // what was stored.
            if (_DdNetwareEnabled.YesNoDropDownList.SelectedValue == "1")
            {
                AddToSummaryCollection(_DdFilingTransport, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_DdFrameType, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtPollingInterval, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtPrintServer, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtCodeword, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_DdConnectionMode, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_DdSapEnabled, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtSapFrequency, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtBinderyFileServer1, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtBinderyFileServer2, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtBinderyFileServer3, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtBinderyFileServer4, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtNDSServerNameOrIPAddress, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtNDSTree, false, "", _DdNetwareEnabled);
                AddToSummaryCollection(_TxtNDSContext, false, "", _DdNetwareEnabled);
            }
            else
            {
                RemoveFromSummaryCollection(_DdFilingTransport);
                RemoveFromSummaryCollection(_DdFrameType);
                RemoveFromSummaryCollection(_TxtPollingInterval);
                RemoveFromSummaryCollection(_TxtPrintServer);
                RemoveFromSummaryCollection(_TxtCodeword);
                RemoveFromSummaryCollection(_DdConnectionMode);
                RemoveFromSummaryCollection(_DdSapEnabled);
                RemoveFromSummaryCollection(_TxtSapFrequency);
                RemoveFromSummaryCollection(_TxtBinderyFileServer1);
                RemoveFromSummaryCollection(_TxtBinderyFileServer2);
                RemoveFromSummaryCollection(_TxtBinderyFileServer3);
                RemoveFromSummaryCollection(_TxtBinderyFileServer4);
                RemoveFromSummaryCollection(_TxtNDSServerNameOrIPAddress);
                RemoveFromSummaryCollection(_TxtNDSTree);
                RemoveFromSummaryCollection(_TxtNDSContext);
            }


            ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareEnabled = _DdNetwareEnabled.IsEnabled;
            ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareValue = _DdNetwareEnabled.BoolValue;

            // In device edit mode the service lock is kept as the inverse of the panel switch, so
            // turning this protocol off here also locks it in the security settings when the
            // device supports that lock.
            if (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.DisableServices.NetWareSupported)
            {
                ((DisableServiceBase)SmartConfigSet.SmartSecurity.DisableServices).NetWareLocked = !_DdNetwareEnabled.BoolValue;
            }

            // Transport, frame type, polling, servers, advertising and directory fields are
            // written back only when the protocol is switched on or a template is being edited; on
            // a device with the protocol off they keep their stored values.
            if (((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareValue || ModeType == ModeType.ConfigSetEdit)
            {
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareFilingTransportEnabled = _DdFilingTransport.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareFilingTransportValue = Int32.Parse(_DdFilingTransport.Value);

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareFrameTypeEnabled = _DdFrameType.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareFrameTypeValue = Int32.Parse(_DdFrameType.Value);

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWarePollingIntervalEnabled = _TxtPollingInterval.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWarePollingIntervalValue = Int32.Parse(_TxtPollingInterval.Value);

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWarePrintServerEnabled = _TxtPrintServer.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWarePrintServerValue = _TxtPrintServer.Value;

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareConnectionModeEnabled = _DdConnectionMode.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareConnectionModeValue = Int32.Parse(_DdConnectionMode.Value);

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareSapEnabled = _DdSapEnabled.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareSapValue = _DdSapEnabled.BoolValue;

                // Set Sap frequency only when Sap is on, otherwise do not touch it.
                if (((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareSapValue || ModeType == ModeType.ConfigSetEdit)
                {
                    ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareSapFrequencyEnabled = _TxtSapFrequency.IsEnabled;
                    ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareSapFrequencyValue = Int32.Parse(_TxtSapFrequency.Value);
                }

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer1Enabled = _TxtBinderyFileServer1.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer1Value = _TxtBinderyFileServer1.Value;

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer2Enabled = _TxtBinderyFileServer2.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer2Value = _TxtBinderyFileServer2.Value;

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer3Enabled = _TxtBinderyFileServer3.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer3Value = _TxtBinderyFileServer3.Value;

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer4Enabled = _TxtBinderyFileServer4.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareBinderyFileServer4Value = _TxtBinderyFileServer4.Value;

                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareServerNameOrIPAddressEnabled = _TxtNDSServerNameOrIPAddress.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareServerNameOrIPAddressValue = _TxtNDSServerNameOrIPAddress.Value;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareNDSTreeEnabled = _TxtNDSTree.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareNDSTreeValue = _TxtNDSTree.Value;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareNDSContextEnabled = _TxtNDSContext.IsEnabled;
                ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareNDSContextValue = _TxtNDSContext.Value;
            }
            ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareCodewordEnabled = _TxtCodeword.IsEnabled;
            ((OtherNetworkBase)SmartConfigSet.SmartProtocol.OtherNetwork).NetWareCodewordValue = _TxtCodeword.Value;

            // Called after every property has been written back, so the base sees the final state.
            base.GetValues();
        }

        /// <summary>
        /// Loads the last apply result into the fields and then returns the base class's verdict,
        /// after this control has set its own error flag.
        /// </summary>
        public override bool HasErrors()
        {
            // Results of the last apply are loaded into the fields first; only the protocol
            // switch's error state decides this control's own error flag before the base check.
            SetResults(((ConfigSetBase)SmartConfigSet.SmartProtocol.OtherNetwork).ConfigSetApplyResult);
            // HasError is overwritten on each call, so an earlier true is cleared whenever the
            // protocol switch shows no error after SetResults.
            HasError = _DdNetwareEnabled.ShowError;
            return base.HasErrors();
        }
    }
}
