#region Using Directives

using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.Discovery.ConfigSet;
using Port9100BannerPage = Obrefen.CWW.Discovery.ConfigSet.Port9100BannerPage;
using TRiState1 = Obrefen.CWW.Discovery.ConfigSet.TRiState1;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Controls;

#endregion

namespace Obrefen.CWW
{
public partial class Devices_ConfigSets_Protocol_Print_PrintCtrl : CWWConfigSetBaseCtrl
{
    #region now implemented

    /// <summary>
    /// Dropdown items and dependency lists are built in OnInit. This lets posted selections and
    /// values in SetValues match existing items on every request, postbacks included.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // Fields listed as dependents of LPR are tied to its value against the test value "0".
        // Adding a field to this list puts it under that rule.
        _DdLPREnabled.ControlTestValue = "0";
        this._DdLPREnabled.DependChildCtrls
            .Add(this._TxtLPRPort);
        this._DdLPREnabled.DependChildCtrls
           .Add(this._TxtLPRMaxNumConnections);

        // All three port groups hang off the single direct-IP switch. A new per-port field needs
        // adding here too, or it stays active while direct printing is off.
        _DdIPDirectEnabled.ControlTestValue = "0";
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._TxtIPDirectP1Port);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP1BiDiEnabled);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP1PDLSwitchingEnabled);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._NTxtIPDirectP1MaxConnections);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._NTxtIPDirectP1EOJTimeout);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP1BannerPageEnabled);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP1BannerPageEachDocJob);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP1BannerPageJobContainPJL);

        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._TxtIPDirectP2Port);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP2BiDiEnabled);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP2PDLSwitchingEnabled);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._NTxtIPDirectP2MaxConnections);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._NTxtIPDirectP2EOJTimeout);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP2BannerPageEnabled);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP2BannerPageEachDocJob);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP2BannerPageJobContainPJL);

        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._TxtIPDirectP3Port);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP3BiDiEnabled);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP3PDLSwitchingEnabled);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._NTxtIPDirectP3MaxConnections);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._NTxtIPDirectP3EOJTimeout);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP3BannerPageEnabled);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP3BannerPageEachDocJob);
        this._DdIPDirectEnabled.DependChildCtrls
            .Add(this._DdIPDirectP3BannerPageJobContainPJL);




        // Item values are the enum numbers as strings. GetValues casts the parsed number straight
        // back, so text and values must stay in step with Port9100BannerPage.
        _DdIPDirectP1BannerPageEnabled.AddItem(new ListItem("SDE_NO_JOBS", ((int)Port9100BannerPage.NO_JOBS).ToString()), true);
        _DdIPDirectP1BannerPageEnabled.AddItem(new ListItem("SDE_FIRST_JOB_ONLY", ((int)Port9100BannerPage.FIRST_JOB_ONLY).ToString()), true);
        _DdIPDirectP1BannerPageEnabled.AddItem(new ListItem("SDE_ALL_JOBS", ((int)Port9100BannerPage.ALL_JOBS).ToString()), true);

        // Each item value is TRiState1 as an int string. GetValues casts int.Parse of it back to
        // TRiState1.
        _DdIPDirectP1BannerPageEachDocJob.AddItem(new ListItem("SDE_YES", ((int)TRiState1.Yes).ToString()), true);
        _DdIPDirectP1BannerPageEachDocJob.AddItem(new ListItem("SDE_NO", ((int)TRiState1.No).ToString()), true);

        _DdIPDirectP1BannerPageJobContainPJL.AddItem(new ListItem("SDE_YES", ((int)TRiState1.Yes).ToString()), true);
        _DdIPDirectP1BannerPageJobContainPJL.AddItem(new ListItem("SDE_NO", ((int)TRiState1.No).ToString()), true);

        _DdIPDirectP2BannerPageEnabled.AddItem(new ListItem("SDE_NO_JOBS", ((int)Port9100BannerPage.NO_JOBS).ToString()), true);
        _DdIPDirectP2BannerPageEnabled.AddItem(new ListItem("SDE_FIRST_JOB_ONLY", ((int)Port9100BannerPage.FIRST_JOB_ONLY).ToString()), true);
        _DdIPDirectP2BannerPageEnabled.AddItem(new ListItem("SDE_ALL_JOBS", ((int)Port9100BannerPage.ALL_JOBS).ToString()), true);

        _DdIPDirectP2BannerPageEachDocJob.AddItem(new ListItem("SDE_YES", ((int)TRiState1.Yes).ToString()), true);
        _DdIPDirectP2BannerPageEachDocJob.AddItem(new ListItem("SDE_NO", ((int)TRiState1.No).ToString()), true);

        _DdIPDirectP2BannerPageJobContainPJL.AddItem(new ListItem("SDE_YES", ((int)TRiState1.Yes).ToString()), true);
        _DdIPDirectP2BannerPageJobContainPJL.AddItem(new ListItem("SDE_NO", ((int)TRiState1.No).ToString()), true);


        _DdIPDirectP3BannerPageEnabled.AddItem(new ListItem("SDE_NO_JOBS", ((int)Port9100BannerPage.NO_JOBS).ToString()), true);
        _DdIPDirectP3BannerPageEnabled.AddItem(new ListItem("SDE_FIRST_JOB_ONLY", ((int)Port9100BannerPage.FIRST_JOB_ONLY).ToString()), true);
        _DdIPDirectP3BannerPageEnabled.AddItem(new ListItem("SDE_ALL_JOBS", ((int)Port9100BannerPage.ALL_JOBS).ToString()), true);

        _DdIPDirectP3BannerPageEachDocJob.AddItem(new ListItem("SDE_YES", ((int)TRiState1.Yes).ToString()), true);
        _DdIPDirectP3BannerPageEachDocJob.AddItem(new ListItem("SDE_NO", ((int)TRiState1.No).ToString()), true);

        _DdIPDirectP3BannerPageJobContainPJL.AddItem(new ListItem("SDE_YES", ((int)TRiState1.Yes).ToString()), true);
        _DdIPDirectP3BannerPageJobContainPJL.AddItem(new ListItem("SDE_NO", ((int)TRiState1.No).ToString()), true);


        // The network table is hidden only in DeviceProperties mode.
        _IPNetworkTable.Visible = (ModeType != ModeType.DeviceProperties);

        // These item values are read back by int.Parse into USBConnectionModeValue.
        _DdUSBConnectionMode.AddItem(new ListItem("SDE_SOFTWARE_TOOLS", ((int)UsbConnectionMode.SOFTWARE_TOOLS).ToString()), true);
        _DdUSBConnectionMode.AddItem(new ListItem("SDE_DIRECT_PRINTING_VIA1", ((int)UsbConnectionMode.DIRECT_PRINTING_VIA1).ToString()), true);//DIRECT_PRINTING_VIA1

        // The print timeout is active only while the selected connection mode value is "1". For
        // any other value it is disabled.
        _DdUSBConnectionMode.ControlTestValue = "1";
        _DdUSBConnectionMode.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfNotControlTestValue;
        _DdUSBConnectionMode.DependChildCtrls.Add(_TxtPrintTimeOut);

        // The stored value is read back with Convert.ToInt16, so the enum numbers must fit in a
        // short.
        _DdPlaceTemporaryHoldonWhichJobs.AddItem(new ListItem("SDE_NONE_USE_PRINTERS", ((int)PlaceTemporaryHoldonWhichJobs.NONE_USE_PRINTERS_SETTING).ToString()), true);
        _DdPlaceTemporaryHoldonWhichJobs.AddItem(new ListItem("SDE_ALL_CONSISTENT_OLDER", ((int)PlaceTemporaryHoldonWhichJobs.ALL_CONSISTENT_WITH_OR_OLDER_THAN_PDL_VERSION6).ToString()), true);
        _DdPlaceTemporaryHoldonWhichJobs.AddItem(new ListItem("SDE_ONLY_THOSE_DATA", ((int)PlaceTemporaryHoldonWhichJobs.ONLY_THOSE_DATA_STREAM_PDLS_JOBS).ToString()), true);

        _DdRequireAuthentication.AddItem(new ListItem("SDE_OFF", ((int)RequireAuthentication.OFF).ToString()), true);
        _DdRequireAuthentication.AddItem(new ListItem("SDE_HTTP_BASIC", ((int)RequireAuthentication.HTTP_BASIC).ToString()), true);

        _DdValidationLocation.AddItem(new ListItem("SDE_DEVICE", ((int)ValidationLocation.DEVICE).ToString()), true);
        _DdValidationLocation.AddItem(new ListItem("SDE_NETWORK", ((int)ValidationLocation.NETWORK).ToString()), true);

        _DdAuthenticationType.AddItem(new ListItem("SDE_SMB", ((int)AuthenticationType.SMB).ToString()), true);
        _DdAuthenticationType.AddItem(new ListItem("SDE_KERBEROS", ((int)AuthenticationType.KERBEROS).ToString()), true);
        _DdAuthenticationType.AddItem(new ListItem("SDE_LDAP", ((int)AuthenticationType.LDAP).ToString()), true);

        #region DefaultServer field

        // Item text equals item value, 1 to 8. GetValues converts the value with Convert.ToInt16,
        // and SetValues selects by DefaultServerValue.ToString(), so a stored value outside 1 to 8
        // matches no item.
        _DdDefaultServer.AddItem(new ListItem("1", "1"), true);
        _DdDefaultServer.AddItem(new ListItem("2", "2"), true);
        _DdDefaultServer.AddItem(new ListItem("3", "3"), true);
        _DdDefaultServer.AddItem(new ListItem("4", "4"), true);
        _DdDefaultServer.AddItem(new ListItem("5", "5"), true);
        _DdDefaultServer.AddItem(new ListItem("6", "6"), true);
        _DdDefaultServer.AddItem(new ListItem("7", "7"), true);
        _DdDefaultServer.AddItem(new ListItem("8", "8"), true);

        #endregion
    }


    /// <summary>
    /// SetValues fills every field, value and its enabled flag, from the configuration set, then
    /// records the fields for the summary.
    /// </summary>
    public override void SetValues()
    {
        base.SetValues();
        // IsEnabled carries the per-setting enabled flag, and BoolValue or Value carries the
        // setting. Both are restored for each field.
        _DdLPREnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.LPREnabled;
        _DdLPREnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.LPRValue;
        _TxtLPRPort.IsEnabled = SmartConfigSet.SmartProtocol.Print.LPRPortEnabled;
        // In ConfigSetEdit, -1 marks a port with no stored value, and 515 is offered instead. In
        // other modes -1 reaches the field as the text "-1".
        if (ModeType == ModeType.ConfigSetEdit && SmartConfigSet.SmartProtocol.Print.LPRPortValue == -1)
        {
            _TxtLPRPort.Value = Convert.ToString(515);
        }
        else
        {
            _TxtLPRPort.Value = SmartConfigSet.SmartProtocol.Print.LPRPortValue.ToString();
        }
        _TxtLPRMaxNumConnections.IsEnabled = SmartConfigSet.SmartProtocol.Print.LPRMaxConnectionsEnabled;
        _TxtLPRMaxNumConnections.Value = SmartConfigSet.SmartProtocol.Print.LPRMaxConnectionsValue.ToString();
        _DdLPRPDLSwitching.IsEnabled = SmartConfigSet.SmartProtocol.Print.LPRPDLSwitchingEnabled;
        _DdLPRPDLSwitching.BoolValue = SmartConfigSet.SmartProtocol.Print.LPRPDLSwitchingValue;
        _DdPlaceTemporaryHoldonWhichJobs.IsEnabled = SmartConfigSet.SmartProtocol.Print.PlaceTemporaryHoldonWhichJobsEnabled;
        _DdPlaceTemporaryHoldonWhichJobs.Value = SmartConfigSet.SmartProtocol.Print.PlaceTemporaryHoldonWhichJobsValue.ToString();
        _DdPDLBannerPage.IsEnabled = SmartConfigSet.SmartProtocol.Print.PDLBannerPageEnabled;
        _DdPDLBannerPage.BoolValue = SmartConfigSet.SmartProtocol.Print.PDLBannerPageValue;
        _DdIPDirectEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectEnabled;
        _DdIPDirectEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IPDirectValue;
        _TxtIPDirectP1Port.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP1PortEnabled;
        // Same rule as the LPR port, with 9100 offered for an unset port 1 in ConfigSetEdit.
        if (ModeType == ModeType.ConfigSetEdit && SmartConfigSet.SmartProtocol.Print.IPDirectP1PortValue == -1)
        {
            _TxtIPDirectP1Port.Value = Convert.ToString(9100);
        }
        else
        {
            _TxtIPDirectP1Port.Value = SmartConfigSet.SmartProtocol.Print.IPDirectP1PortValue.ToString();
        }
        _DdIPDirectP1BiDiEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP1BiDiEnabled;
        _DdIPDirectP1BiDiEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IPDirectP1BiDiValue;
        _DdIPDirectP1PDLSwitchingEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP1PDLSwitchingEnabled;
        _DdIPDirectP1PDLSwitchingEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IPDirectP1PDLSwitchingValue;
        _NTxtIPDirectP1MaxConnections.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP1MaxConnectionsEnabled;
        _NTxtIPDirectP1MaxConnections.Value = SmartConfigSet.SmartProtocol.Print.IPDirectP1MaxConnectionsValue.ToString();
        _NTxtIPDirectP1EOJTimeout.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP1EOJTimeoutEnabled;
        _NTxtIPDirectP1EOJTimeout.Value = SmartConfigSet.SmartProtocol.Print.IPDirectP1EOJTimeoutValue.ToString();
        _DdIPDirectP1BannerPageEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageEnabled;
        // Unlike the ports, -1 here maps to ALL_JOBS in every mode, not only in ConfigSetEdit.
        if ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageValue == -1)
        {
            _DdIPDirectP1BannerPageEnabled.Value = ((int)Port9100BannerPage.ALL_JOBS).ToString();
        }
        else
        {
            _DdIPDirectP1BannerPageEnabled.Value = ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageValue).ToString();
        }
        _DdIPDirectP1BannerPageEachDocJob.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageEachDocJobEnabled;
        _DdIPDirectP1BannerPageEachDocJob.Value = ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageEachDocJobValue).ToString();
        _DdIPDirectP1BannerPageJobContainPJL.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageJobContainPJLEnabled;
        _DdIPDirectP1BannerPageJobContainPJL.Value = ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageJobContainPJLValue).ToString();
        _TxtIPDirectP2Port.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP2PortEnabled;
        // Ports 2 and 3 get no substitute for -1, so an unset value shows as "-1" in every mode.
        _TxtIPDirectP2Port.Value = SmartConfigSet.SmartProtocol.Print.IPDirectP2PortValue.ToString();
        _DdIPDirectP2BiDiEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP2BiDiEnabled;
        _DdIPDirectP2BiDiEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IPDirectP2BiDiValue;
        _DdIPDirectP2PDLSwitchingEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP2PDLSwitchingEnabled;
        _DdIPDirectP2PDLSwitchingEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IPDirectP2PDLSwitchingValue;
        _NTxtIPDirectP2MaxConnections.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP2MaxConnectionsEnabled;
        _NTxtIPDirectP2MaxConnections.Value = SmartConfigSet.SmartProtocol.Print.IPDirectP2MaxConnectionsValue.ToString();
        _NTxtIPDirectP2EOJTimeout.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP2EOJTimeoutEnabled;
        _NTxtIPDirectP2EOJTimeout.Value = SmartConfigSet.SmartProtocol.Print.IPDirectP2EOJTimeoutValue.ToString();
        _DdIPDirectP2BannerPageEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageEnabled;
        if ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageValue == -1)
        {
            _DdIPDirectP2BannerPageEnabled.Value = ((int)Port9100BannerPage.ALL_JOBS).ToString();
        }
        else
        {
            _DdIPDirectP2BannerPageEnabled.Value = ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageValue).ToString();
        }
        _DdIPDirectP2BannerPageEachDocJob.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageEachDocJobEnabled;
        _DdIPDirectP2BannerPageEachDocJob.Value = ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageEachDocJobValue).ToString();
        _DdIPDirectP2BannerPageJobContainPJL.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageJobContainPJLEnabled;
        _DdIPDirectP2BannerPageJobContainPJL.Value = ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageJobContainPJLValue).ToString();
        _TxtIPDirectP3Port.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP3PortEnabled;
        _TxtIPDirectP3Port.Value = SmartConfigSet.SmartProtocol.Print.IPDirectP3PortValue.ToString();
        _DdIPDirectP3BiDiEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP3BiDiEnabled;
        _DdIPDirectP3BiDiEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IPDirectP3BiDiValue;
        _DdIPDirectP3PDLSwitchingEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP3PDLSwitchingEnabled;
        _DdIPDirectP3PDLSwitchingEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IPDirectP3PDLSwitchingValue;
        _NTxtIPDirectP3MaxConnections.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP3MaxConnectionsEnabled;
        _NTxtIPDirectP3MaxConnections.Value = SmartConfigSet.SmartProtocol.Print.IPDirectP3MaxConnectionsValue.ToString();
        _NTxtIPDirectP3EOJTimeout.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP3EOJTimeoutEnabled;
        _NTxtIPDirectP3EOJTimeout.Value = SmartConfigSet.SmartProtocol.Print.IPDirectP3EOJTimeoutValue.ToString();
        _DdIPDirectP3BannerPageEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageEnabled;
        if ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageValue == -1)
        {
            _DdIPDirectP3BannerPageEnabled.Value = ((int)Port9100BannerPage.ALL_JOBS).ToString();
        }
        else
        {
            _DdIPDirectP3BannerPageEnabled.Value = ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageValue).ToString();
        }
        _DdIPDirectP3BannerPageEachDocJob.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageEachDocJobEnabled;
        _DdIPDirectP3BannerPageEachDocJob.Value = ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageEachDocJobValue).ToString();
        _DdIPDirectP3BannerPageJobContainPJL.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageJobContainPJLEnabled;
        _DdIPDirectP3BannerPageJobContainPJL.Value = ((int)SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageJobContainPJLValue).ToString();
        _DdIPPEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPPEnabled;
        _DdIPPEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IPPValue;
        _DdIPPIdentifyPrinterEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IPPIdentifyPrinterEnabled;
        _DdIPPIdentifyPrinterEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IPPIdentifyPrinterValue;
        _DdRemoteIPPFaxOutLogDisplayEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.RemoteIPPFaxOutLogDisplayEnabled;
        _DdRemoteIPPFaxOutLogDisplayEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.RemoteIPPFaxOutLogDisplayValue;
        _DdRequireAuthentication.IsEnabled = SmartConfigSet.SmartProtocol.Print.RequireAuthenticationEnabled;
        _DdRequireAuthentication.Value = SmartConfigSet.SmartProtocol.Print.RequireAuthenticationValue.ToString();
        _DdValidationLocation.IsEnabled = SmartConfigSet.SmartProtocol.Print.ValidationLocationEnabled;
        _DdValidationLocation.Value = SmartConfigSet.SmartProtocol.Print.ValidationLocationValue.ToString();
        _DdAuthenticationType.IsEnabled = SmartConfigSet.SmartProtocol.Print.AuthenticationTypeEnabled;
        _DdAuthenticationType.Value = SmartConfigSet.SmartProtocol.Print.AuthenticationTypeValue.ToString();
        _DdDefaultServer.IsEnabled = SmartConfigSet.SmartProtocol.Print.DefaultServerEnabled;
        _DdDefaultServer.Value = SmartConfigSet.SmartProtocol.Print.DefaultServerValue.ToString();
        _DdUSBPrintEnabled.IsEnabled = SmartConfigSet.SmartProtocol.Print.IsPrintFromUSBEnabled;
        _DdUSBPrintEnabled.BoolValue = SmartConfigSet.SmartProtocol.Print.IsPrintFromUSBEnabledValue;
        _DdUSBConnectionMode.IsEnabled = SmartConfigSet.SmartProtocol.Print.USBConnectionModeEnabled;
        _DdUSBConnectionMode.Value = SmartConfigSet.SmartProtocol.Print.USBConnectionModeValue.ToString();
        _TxtPrintTimeOut.IsEnabled = SmartConfigSet.SmartProtocol.Print.PrintTimeOutEnabled;

        // An unset timeout (-1) shows as 5 only in ConfigSetEdit. In other modes the raw value is
        // shown.
        if (ModeType == ModeType.ConfigSetEdit &&
            SmartConfigSet.SmartProtocol.Print.PrintTimeOutValue == -1)
        {
            _TxtPrintTimeOut.Value = "5";
        }
        else
        {
            _TxtPrintTimeOut.Value = SmartConfigSet.SmartProtocol.Print.PrintTimeOutValue.ToString();
        }
        _DdPoweredDuringSleepMode.IsEnabled = SmartConfigSet.SmartProtocol.Print.PoweredDuringSleepModeEnabled;
        _DdPoweredDuringSleepMode.BoolValue = SmartConfigSet.SmartProtocol.Print.PoweredDuringSleepModeValue;

        // The extra true argument is passed only here, on load. GetValues calls the same method
        // without it after the user edits.
        AddToSummaryCollection(_DdLPREnabled, true);
        AddToSummaryCollection(_TxtLPRPort, true);
        AddToSummaryCollection(_TxtLPRMaxNumConnections, true);
        AddToSummaryCollection(_DdLPRPDLSwitching, true);
        AddToSummaryCollection(_DdPlaceTemporaryHoldonWhichJobs, true);
        AddToSummaryCollection(_DdPDLBannerPage, true);
        AddToSummaryCollection(_DdIPDirectEnabled, true);
        AddToSummaryCollection(_TxtIPDirectP1Port, true);
        AddToSummaryCollection(_DdIPDirectP1BiDiEnabled, true);
        AddToSummaryCollection(_DdIPDirectP1PDLSwitchingEnabled, true);
        AddToSummaryCollection(_NTxtIPDirectP1MaxConnections, true);
        AddToSummaryCollection(_NTxtIPDirectP1EOJTimeout, true);
        AddToSummaryCollection(_DdIPDirectP1BannerPageEnabled, true);
        AddToSummaryCollection(_DdIPDirectP1BannerPageEachDocJob, true);
        AddToSummaryCollection(_DdIPDirectP1BannerPageJobContainPJL, true);
        AddToSummaryCollection(_TxtIPDirectP2Port, true);
        AddToSummaryCollection(_DdIPDirectP2BiDiEnabled, true);
        AddToSummaryCollection(_DdIPDirectP2PDLSwitchingEnabled, true);
        AddToSummaryCollection(_NTxtIPDirectP2MaxConnections, true);
        AddToSummaryCollection(_NTxtIPDirectP2EOJTimeout, true);
        AddToSummaryCollection(_DdIPDirectP2BannerPageEnabled, true);
        AddToSummaryCollection(_DdIPDirectP2BannerPageEachDocJob, true);
        AddToSummaryCollection(_DdIPDirectP2BannerPageJobContainPJL, true);
        AddToSummaryCollection(_TxtIPDirectP3Port, true);
        AddToSummaryCollection(_DdIPDirectP3BiDiEnabled, true);
        AddToSummaryCollection(_DdIPDirectP3PDLSwitchingEnabled, true);
        AddToSummaryCollection(_NTxtIPDirectP3MaxConnections, true);
        AddToSummaryCollection(_NTxtIPDirectP3EOJTimeout, true);
        AddToSummaryCollection(_DdIPDirectP3BannerPageEnabled, true);
        AddToSummaryCollection(_DdIPDirectP3BannerPageEachDocJob, true);
        AddToSummaryCollection(_DdIPDirectP3BannerPageJobContainPJL, true);
        AddToSummaryCollection(_DdIPPEnabled, true);
        AddToSummaryCollection(_DdIPPIdentifyPrinterEnabled, true);
        AddToSummaryCollection(_DdRemoteIPPFaxOutLogDisplayEnabled, true);
        AddToSummaryCollection(_DdRequireAuthentication, true); ;
        AddToSummaryCollection(_DdValidationLocation, true);
        AddToSummaryCollection(_DdAuthenticationType, true);
        AddToSummaryCollection(_DdDefaultServer, true);
        AddToSummaryCollection(_DdUSBPrintEnabled, true);
        AddToSummaryCollection(_DdUSBConnectionMode, true);
        // The match is on item text, not value, so it works only while the list text stays the
        // untranslated key "SDE_DIRECT_PRINTING_VIA1". If nothing is selected, SelectedItem is
        // null and this line throws.
        if (_DdUSBConnectionMode.DdValue.SelectedItem.Text == "SDE_DIRECT_PRINTING_VIA1")
        {
            // The timeout is summarised together with the connection mode dropdown it depends on.
            // Otherwise it is taken out of the summary.
            AddToSummaryCollection(_TxtPrintTimeOut, true, "", _DdUSBConnectionMode);
        }
        else
        {
            RemoveFromSummaryCollection(_TxtPrintTimeOut);
        }
        AddToSummaryCollection(_DdPoweredDuringSleepMode, true);

    }


    /// <summary>
    /// Client-side handlers are attached before base.OnPreRender. The IPP-dependent disabled state
    /// and the registered scripts come after it.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        // The hint states the accepted range of 0 to 1800 seconds. It is text only, and nothing
        // here checks the range.
        _NTxtIPDirectP1EOJTimeout.ControlHint = getString("SDE_SECONDS") + " (0-1800)";
        _NTxtIPDirectP2EOJTimeout.ControlHint = getString("SDE_SECONDS") + " (0-1800)";
        _NTxtIPDirectP3EOJTimeout.ControlHint = getString("SDE_SECONDS") + " (0-1800)";

        // Both the enable checkbox and a change of value call CheckConflict, so a conflict is
        // rechecked on either kind of edit.
        _DdIPDirectEnabled.ChkEnabledClientScript = "CheckConflict();";
        _DdIPDirectEnabled.AddControlAttrib("OnChange", "CheckConflict();");

        _DdLPREnabled.AddControlAttrib("OnChange", "CheckConflict();");

        _DdIPPEnabled.ChkEnabledClientScript = "CheckConflict();";
        _DdIPPEnabled.AddControlAttrib("OnChange", "CheckConflict();");

        _DdIPPIdentifyPrinterEnabled.ChkEnabledClientScript = "CheckConflict();";
        _DdIPPIdentifyPrinterEnabled.AddControlAttrib("OnChange", "CheckConflict();");

        _DdRemoteIPPFaxOutLogDisplayEnabled.ChkEnabledClientScript = "CheckConflict();";
        _DdRemoteIPPFaxOutLogDisplayEnabled.AddControlAttrib("OnChange", "CheckConflict();");

        base.OnPreRender(e);

        // In device edit with IPP off, the fax-out log option starts disabled, matching what
        // OnIPPChanged does on the client.
        if (ModeType == ModeType.DeviceEdit && (!_DdIPPEnabled.BoolValue))
        {
            _DdRemoteIPPFaxOutLogDisplayEnabled.AddControlAttrib("disabled", "disabled");
            _DdRemoteIPPFaxOutLogDisplayEnabled.Disabled = true;

        }
        else
        {
            _DdRemoteIPPFaxOutLogDisplayEnabled.AddControlAttrib("enabled", "enabled");
            _DdRemoteIPPFaxOutLogDisplayEnabled.Disabled = false;
        }
        // The key includes ClientID, so each instance of this control registers its own block. The
        // JavaScript function name is shared, so the last definition on the page wins.
        ScriptManager.RegisterClientScriptBlock(
                this,
                typeof(string),
                "OnIPPChanged" + ClientID,
                OnIPPChanged(), false);
        _DdIPPEnabled.AddControlAttrib("Onchange", "OnIPPChanged(this);return false;");

        // Config-set edit uses the checkbox-aware scripts, and device edit uses the variants
        // without checkboxes. The two modes never register both.
        if (ModeType == ModeType.ConfigSetEdit)
        {
            // Startup scripts run once after the page loads, so each function applies the initial
            // enabling as soon as it is registered.
            ScriptManager.RegisterStartupScript(
                    this,
                    GetType(),
                    "ValidationLocationChange",
                    ValidationLocationChange(), false);
            _DdValidationLocation.AddControlAttrib("Onchange", "ValidationLocationChange();return false;");
            // Ticking or clearing the enable checkbox reruns the same logic as changing the
            // selection.
            _DdValidationLocation.ChkEnabledClientScript = "ValidationLocationChange()";

            ScriptManager.RegisterStartupScript(
                    this,
                    GetType(),
                    "RequireAuthenticationChange",
                    RequireAuthenticationChange(), false);
            _DdRequireAuthentication.AddControlAttrib("Onchange", "RequireAuthenticationChange();return false;");
            _DdRequireAuthentication.ChkEnabledClientScript = "RequireAuthenticationChange()";
        }



        if (ModeType == ModeType.DeviceEdit)
        {

            ScriptManager.RegisterStartupScript(
                this,
                GetType(),
                "ValidationLocationChangeEdit",
                ValidationLocationChangeEdit(), false);
            _DdValidationLocation.AddControlAttrib("Onchange", "ValidationLocationChangeEdit();return false;");

            ScriptManager.RegisterStartupScript(
                this,
                GetType(),
                "RequireAuthenticationChangeEdit",
                RequireAuthenticationChangeEdit(), false);
            _DdRequireAuthentication.AddControlAttrib("Onchange", "RequireAuthenticationChangeEdit();return false;");
        }
    }

    /// <summary>
    /// Builds the device-edit script. When the validation-location option with value 1 is selected,
    /// authentication type and default server are disabled, and otherwise they are enabled.
    /// </summary>
    private string ValidationLocationChangeEdit()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
        // The call sits before the function body in the same script block. This works because
        // JavaScript hoists function declarations.
        sb.AppendLine("ValidationLocationChangeEdit();");
        sb.AppendLine("function ValidationLocationChangeEdit()");
        sb.AppendLine("{ ");
        sb.AppendLine("var index  =  document.getElementById('" + _DdValidationLocation.DdValue.ClientID + "').selectedIndex;");
        sb.AppendLine("var SelValue = document.getElementById('" + _DdValidationLocation.DdValue.ClientID + "').options[index].value;");
        // Option values are strings. Loose equality turns "1" into 1, so this matches the option
        // whose value is "1".
        sb.AppendLine("if (SelValue == 1)");
        sb.AppendLine("{ ");
        sb.AppendLine("      $get('" + _DdAuthenticationType.ClientID + "').disabled = true; ");
        // Both the wrapper element and the inner control are disabled, so neither the label state
        // nor the input is left active.
        sb.AppendLine(" $get('" + _DdAuthenticationType.ControlID + "').disabled = true;");
        sb.AppendLine("      $get('" + _DdDefaultServer.ClientID + "').disabled = true; ");
        sb.AppendLine(" $get('" + _DdDefaultServer.ControlID + "').disabled = true;");
        sb.AppendLine("   }");
        sb.AppendLine(" else");
        sb.AppendLine(" {");
        sb.AppendLine("      $get('" + _DdAuthenticationType.ClientID + "').disabled = false; ");
        sb.AppendLine(" $get('" + _DdAuthenticationType.ControlID + "').disabled = false;");
        sb.AppendLine("      $get('" + _DdDefaultServer.ClientID + "').disabled = false; ");
        sb.AppendLine(" $get('" + _DdDefaultServer.ControlID + "').disabled = false;");
        sb.AppendLine("   }");
        sb.AppendLine("   }");
        sb.AppendLine("</script>");
        return sb.ToString();

    }

    /// <summary>
    /// Builds the device-edit script for the authentication dropdown. The value 0 disables every
    /// dependent field.
    /// </summary>
    private string RequireAuthenticationChangeEdit()
    {

        StringBuilder sb = new StringBuilder();
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
        sb.AppendLine("RequireAuthenticationChangeEdit();");
        sb.AppendLine("function RequireAuthenticationChangeEdit()");
        sb.AppendLine("{  ");
        sb.AppendLine("var index  =  document.getElementById('" + _DdRequireAuthentication.DdValue.ClientID + "').selectedIndex;");
        sb.AppendLine("var SelValue = document.getElementById('" + _DdRequireAuthentication.DdValue.ClientID + "').options[index].value;");
        sb.AppendLine("   if (SelValue == 0)");
        sb.AppendLine("   {");
        sb.AppendLine(" $get('" + _DdValidationLocation.ClientID + "').disabled = true;");
        sb.AppendLine(" $get('" + _DdValidationLocation.ControlID + "').disabled = true;");
        sb.AppendLine("      $get('" + _DdAuthenticationType.ClientID + "').disabled = true; ");
        sb.AppendLine(" $get('" + _DdAuthenticationType.ControlID + "').disabled = true;");
        sb.AppendLine("      $get('" + _DdDefaultServer.ClientID + "').disabled = true; ");
        sb.AppendLine(" $get('" + _DdDefaultServer.ControlID + "').disabled = true;");
        sb.AppendLine("   }");
        sb.AppendLine(" else ");
        sb.AppendLine("   { ");
        sb.AppendLine("      $get('" + _DdValidationLocation.ClientID + "').disabled = false; ");
        sb.AppendLine(" $get('" + _DdValidationLocation.ControlID + "').disabled = false;");
        // When authentication is turned back on, only validation location is re-enabled directly.
        // Its own rule then decides whether the type and server fields come back.
        sb.AppendLine("   ValidationLocationChangeEdit();");
        sb.AppendLine("   }");
        sb.AppendLine("   }");
        sb.AppendLine("</script>");
        return sb.ToString();
    }

    /// <summary>
    /// Builds the config-set variant. An unticked enable checkbox counts the same as the option
    /// with value 1.
    /// </summary>
    private string ValidationLocationChange()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
        sb.AppendLine("ValidationLocationChange();");
        sb.AppendLine("function ValidationLocationChange()");
        sb.AppendLine("{ ");
        sb.AppendLine("var index  =  document.getElementById('" + _DdValidationLocation.DdValue.ClientID + "').selectedIndex;");
        sb.AppendLine("var SelValue = document.getElementById('" + _DdValidationLocation.DdValue.ClientID + "').options[index].value;");
        sb.AppendLine("  var ValLocationChecked = $get('" + _DdValidationLocation.CheckEnabledClientID + "').checked;");
        sb.AppendLine("if (SelValue == 1 || ValLocationChecked == false)");
        sb.AppendLine("{ ");
        sb.AppendLine("      $get('" + _DdAuthenticationType.CheckEnabledClientID + "').disabled = true; ");
        sb.AppendLine("      $get('" + _DdAuthenticationType.ControlID + "').disabled = true; ");
        sb.AppendLine("      $get('" + _DdDefaultServer.CheckEnabledClientID + "').disabled = true; ");
        sb.AppendLine("      $get('" + _DdDefaultServer.ControlID + "').disabled = true; ");
        // Unticking the dependents keeps them from being saved as enabled while their parent rules
        // them out.
        sb.AppendLine(" document.getElementById('" + _DdAuthenticationType.CheckEnabledClientID + "').checked = false;");
        sb.AppendLine(" document.getElementById('" + _DdDefaultServer.CheckEnabledClientID + "').checked = false;");
        sb.AppendLine("   }");
        sb.AppendLine(" else");
        // Only the checkboxes are re-enabled. The dropdowns themselves wait for the user to tick
        // them.
        sb.AppendLine(" {");
        sb.AppendLine("      $get('" + _DdAuthenticationType.CheckEnabledClientID + "').disabled = false; ");
        sb.AppendLine("      $get('" + _DdDefaultServer.CheckEnabledClientID + "').disabled = false; ");
        sb.AppendLine("   }");
        sb.AppendLine("   }");
        sb.AppendLine("</script>");
        return sb.ToString();
    }

    /// <summary>
    /// Builds the config-set variant. Authentication set to 0, or its checkbox unticked, disables
    /// and unticks validation location, then cascades into ValidationLocationChange.
    /// </summary>
    private string RequireAuthenticationChange()
    {

        StringBuilder sb = new StringBuilder();
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
        sb.AppendLine("RequireAuthenticationChange();");
        sb.AppendLine("function RequireAuthenticationChange()");
        sb.AppendLine("{  ");
        sb.AppendLine("var index  =  document.getElementById('" + _DdRequireAuthentication.DdValue.ClientID + "').selectedIndex;");
        sb.AppendLine("var SelValue = document.getElementById('" + _DdRequireAuthentication.DdValue.ClientID + "').options[index].value;");
        sb.AppendLine("  var RequireAuthChecked = $get('" + _DdRequireAuthentication.CheckEnabledClientID + "').checked;");
        sb.AppendLine("   if (SelValue == 0 || RequireAuthChecked == false)");
        sb.AppendLine("   {");
        sb.AppendLine("      $get('" + _DdValidationLocation.CheckEnabledClientID + "').disabled = true; ");
        sb.AppendLine(" $get('" + _DdValidationLocation.ControlID + "').disabled = true;");
        sb.AppendLine(" document.getElementById('" + _DdValidationLocation.CheckEnabledClientID + "').checked = false;");
        // This cascade makes sure authentication type and default server are also cleared whenever
        // validation location is forced off.
        sb.AppendLine("ValidationLocationChange();");
        sb.AppendLine("   }");
        // Reached only with a non-zero selection and a ticked checkbox, given the first condition.
        sb.AppendLine(" else if(RequireAuthChecked == true)");
        sb.AppendLine("   { ");
        sb.AppendLine("      $get('" + _DdValidationLocation.CheckEnabledClientID + "').disabled = false; ");
        sb.AppendLine("   }");
        sb.AppendLine("   }");
        sb.AppendLine("</script>");
        return sb.ToString();
    }

    /// <summary>
    /// The function is defined in every mode, but its body only acts in device edit. In other modes
    /// the change handler does nothing and returns false.
    /// </summary>
    private string OnIPPChanged()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
        sb.AppendLine("function OnIPPChanged(ctrl)");
        sb.AppendLine("{");
        sb.AppendLine("var index  = ctrl.selectedIndex;");
        sb.AppendLine("var SelValue = ctrl.options[index].value;");
        if (ModeType == ModeType.DeviceEdit)
        {
            // IPP set to 0 resets the fax-out log dropdown to its first item and disables it,
            // along with its label.
            sb.AppendLine("   if (SelValue == 0)");
            sb.AppendLine("   {");
            sb.AppendLine("document.getElementById('MasterPage_mFr_ConfigSetTabCtrl1_DTabs_PrintCtrl1__DdRemoteIPPFaxOutLogDisplayEnabled__DdRemoteIPPFaxOutLogDisplayEnabled_DdValue').selectedIndex = 0;");
            sb.AppendLine("document.getElementById('" + _DdRemoteIPPFaxOutLogDisplayEnabled.ClientID + "').disabled = true;");
            sb.AppendLine(" Label.Set(document.getElementById('"
                + _DdRemoteIPPFaxOutLogDisplayEnabled.ClientID
                + "').getAttribute('LabelID'), 'disable')");
            sb.AppendLine("document.getElementById('" + _DdRemoteIPPFaxOutLogDisplayEnabled.ClientID + "').disabled = true;");
            sb.AppendLine("document.getElementById('" + _DdRemoteIPPFaxOutLogDisplayEnabled.ControlID + "').disabled = true;");
            sb.AppendLine("   }");
            sb.AppendLine("   else");
            sb.AppendLine("   {");
            sb.AppendLine("document.getElementById('" + _DdRemoteIPPFaxOutLogDisplayEnabled.ClientID + "').disabled = false;");
            sb.AppendLine("Label.Set(document.getElementById('"
                    + _DdRemoteIPPFaxOutLogDisplayEnabled.ClientID
                    + "').getAttribute('LabelID'), 'enable')");
            sb.AppendLine("document.getElementById('" + _DdRemoteIPPFaxOutLogDisplayEnabled.ClientID + "').disabled = false;");
            sb.AppendLine("document.getElementById('" + _DdRemoteIPPFaxOutLogDisplayEnabled.ControlID + "').disabled = false;");
            sb.AppendLine("   }");
        }
        sb.AppendLine("}");
        sb.AppendLine("</script>");

        return sb.ToString();
    }

    /// <summary>
    /// GetValues records each field in the summary, then writes values and enabled flags back into
    /// the configuration set.
    /// </summary>
    public override void GetValues()
    {
        AddToSummaryCollection(_DdLPREnabled);
        AddToSummaryCollection(_TxtLPRPort);
        AddToSummaryCollection(_TxtLPRMaxNumConnections);
        AddToSummaryCollection(_DdLPRPDLSwitching);
        AddToSummaryCollection(_DdPlaceTemporaryHoldonWhichJobs);
        AddToSummaryCollection(_DdPDLBannerPage);
        AddToSummaryCollection(_DdIPDirectEnabled);
        AddToSummaryCollection(_TxtIPDirectP1Port);
        AddToSummaryCollection(_DdIPDirectP1BiDiEnabled);
        AddToSummaryCollection(_DdIPDirectP1PDLSwitchingEnabled);
        AddToSummaryCollection(_NTxtIPDirectP1MaxConnections);
        AddToSummaryCollection(_NTxtIPDirectP1EOJTimeout);
        AddToSummaryCollection(_DdIPDirectP1BannerPageEnabled);
        AddToSummaryCollection(_DdIPDirectP1BannerPageEachDocJob);
        AddToSummaryCollection(_DdIPDirectP1BannerPageJobContainPJL);
        AddToSummaryCollection(_TxtIPDirectP2Port);
        AddToSummaryCollection(_DdIPDirectP2BiDiEnabled);
        AddToSummaryCollection(_DdIPDirectP2PDLSwitchingEnabled);
        AddToSummaryCollection(_NTxtIPDirectP2MaxConnections);
        AddToSummaryCollection(_NTxtIPDirectP2EOJTimeout);
        AddToSummaryCollection(_DdIPDirectP2BannerPageEnabled);
        AddToSummaryCollection(_DdIPDirectP2BannerPageEachDocJob);
        AddToSummaryCollection(_DdIPDirectP2BannerPageJobContainPJL);
        AddToSummaryCollection(_TxtIPDirectP3Port);
        AddToSummaryCollection(_DdIPDirectP3BiDiEnabled);
        AddToSummaryCollection(_DdIPDirectP3PDLSwitchingEnabled);
        AddToSummaryCollection(_NTxtIPDirectP3MaxConnections);
        AddToSummaryCollection(_NTxtIPDirectP3EOJTimeout);
        AddToSummaryCollection(_DdIPDirectP3BannerPageEnabled);
        AddToSummaryCollection(_DdIPDirectP3BannerPageEachDocJob);
        AddToSummaryCollection(_DdIPDirectP3BannerPageJobContainPJL);
        AddToSummaryCollection(_DdIPPEnabled);
        AddToSummaryCollection(_DdIPPIdentifyPrinterEnabled);
        AddToSummaryCollection(_DdRemoteIPPFaxOutLogDisplayEnabled); ;
        AddToSummaryCollection(_DdRequireAuthentication); ;
        AddToSummaryCollection(_DdValidationLocation);
        AddToSummaryCollection(_DdAuthenticationType);
        AddToSummaryCollection(_DdDefaultServer);
        AddToSummaryCollection(_DdUSBPrintEnabled);
        AddToSummaryCollection(_DdUSBConnectionMode);

        // This uses the same text-based test as SetValues. The two must agree, or the timeout row
        // is summarised on load but dropped on save, or the other way round.
        if (_DdUSBConnectionMode.DdValue.SelectedItem.Text == "SDE_DIRECT_PRINTING_VIA1")
        {
            AddToSummaryCollection(_TxtPrintTimeOut, false, "", _DdUSBConnectionMode);
        }
        else
        {
            RemoveFromSummaryCollection(_TxtPrintTimeOut);
        }
        AddToSummaryCollection(_DdPoweredDuringSleepMode);

        SmartConfigSet.SmartProtocol.Print.LPREnabled = _DdLPREnabled.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.LPRValue = _DdLPREnabled.BoolValue;
        // Outside ConfigSetEdit, turning LPR off skips the port and connection fields, so the
        // stored values stay as they were. In ConfigSetEdit they are always written.
        if (SmartConfigSet.SmartProtocol.Print.LPRValue || // if LPR is clicked -> set portvalues
        ModeType == ModeType.ConfigSetEdit) // during confset create values are always set
        {
            SmartConfigSet.SmartProtocol.Print.LPRPortEnabled = _TxtLPRPort.IsEnabled;
            // int.Parse throws FormatException on empty or non-numeric text, and OverflowException
            // beyond the int range.
            SmartConfigSet.SmartProtocol.Print.LPRPortValue = int.Parse(_TxtLPRPort.Value);
            SmartConfigSet.SmartProtocol.Print.LPRMaxConnectionsEnabled = _TxtLPRMaxNumConnections.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.LPRMaxConnectionsValue = int.Parse(_TxtLPRMaxNumConnections.Value);
        }
        SmartConfigSet.SmartProtocol.Print.LPRPDLSwitchingEnabled = _DdLPRPDLSwitching.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.LPRPDLSwitchingValue = _DdLPRPDLSwitching.BoolValue;
        SmartConfigSet.SmartProtocol.Print.PlaceTemporaryHoldonWhichJobsEnabled = _DdPlaceTemporaryHoldonWhichJobs.IsEnabled;
        // Convert.ToInt16 throws OverflowException outside -32768 to 32767.
        SmartConfigSet.SmartProtocol.Print.PlaceTemporaryHoldonWhichJobsValue = Convert.ToInt16(_DdPlaceTemporaryHoldonWhichJobs.Value);
        SmartConfigSet.SmartProtocol.Print.PDLBannerPageEnabled = _DdPDLBannerPage.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.PDLBannerPageValue = _DdPDLBannerPage.BoolValue;
        SmartConfigSet.SmartProtocol.Print.IPDirectEnabled = _DdIPDirectEnabled.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.IPDirectValue = _DdIPDirectEnabled.BoolValue;
        // Same rule as LPR. With direct IP printing off in device modes, none of the three port
        // groups is written back.
        if (SmartConfigSet.SmartProtocol.Print.IPDirectValue || // if ipdirect is clicked -> set values
        ModeType == ModeType.ConfigSetEdit) // during confset create values are always set
        {
            SmartConfigSet.SmartProtocol.Print.IPDirectP1PortEnabled = _TxtIPDirectP1Port.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP1PortValue = int.Parse(_TxtIPDirectP1Port.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP1BiDiEnabled = _DdIPDirectP1BiDiEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP1BiDiValue = _DdIPDirectP1BiDiEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.Print.IPDirectP1PDLSwitchingEnabled = _DdIPDirectP1PDLSwitchingEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP1PDLSwitchingValue = _DdIPDirectP1PDLSwitchingEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.Print.IPDirectP1MaxConnectionsEnabled = _NTxtIPDirectP1MaxConnections.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP1MaxConnectionsValue = int.Parse(_NTxtIPDirectP1MaxConnections.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP1EOJTimeoutEnabled = _NTxtIPDirectP1EOJTimeout.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP1EOJTimeoutValue = int.Parse(_NTxtIPDirectP1EOJTimeout.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageEnabled = _DdIPDirectP1BannerPageEnabled.IsEnabled;
            // The cast does not check that the number is a defined Port9100BannerPage member. Only
            // the item values added in OnInit keep it valid.
            SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageValue = (Port9100BannerPage)int.Parse(_DdIPDirectP1BannerPageEnabled.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageEachDocJobEnabled = _DdIPDirectP1BannerPageEachDocJob.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageEachDocJobValue = (TRiState1)int.Parse(_DdIPDirectP1BannerPageEachDocJob.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageJobContainPJLEnabled = _DdIPDirectP1BannerPageJobContainPJL.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP1BannerPageJobContainPJLValue = (TRiState1)int.Parse(_DdIPDirectP1BannerPageJobContainPJL.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP2PortEnabled = _TxtIPDirectP2Port.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2PortValue = int.Parse(_TxtIPDirectP2Port.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP2BiDiEnabled = _DdIPDirectP2BiDiEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2BiDiValue = _DdIPDirectP2BiDiEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2PDLSwitchingEnabled = _DdIPDirectP2PDLSwitchingEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2PDLSwitchingValue = _DdIPDirectP2PDLSwitchingEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2MaxConnectionsEnabled = _NTxtIPDirectP2MaxConnections.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2MaxConnectionsValue = int.Parse(_NTxtIPDirectP2MaxConnections.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP2EOJTimeoutEnabled = _NTxtIPDirectP2EOJTimeout.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2EOJTimeoutValue = int.Parse(_NTxtIPDirectP2EOJTimeout.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageEnabled = _DdIPDirectP2BannerPageEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageValue = (Port9100BannerPage)int.Parse(_DdIPDirectP2BannerPageEnabled.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageEachDocJobEnabled = _DdIPDirectP2BannerPageEachDocJob.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageEachDocJobValue = (TRiState1)int.Parse(_DdIPDirectP2BannerPageEachDocJob.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageJobContainPJLEnabled = _DdIPDirectP2BannerPageJobContainPJL.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP2BannerPageJobContainPJLValue = (TRiState1)int.Parse(_DdIPDirectP2BannerPageJobContainPJL.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP3PortEnabled = _TxtIPDirectP3Port.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3PortValue = int.Parse(_TxtIPDirectP3Port.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP3BiDiEnabled = _DdIPDirectP3BiDiEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3BiDiValue = _DdIPDirectP3BiDiEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3PDLSwitchingEnabled = _DdIPDirectP3PDLSwitchingEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3PDLSwitchingValue = _DdIPDirectP3PDLSwitchingEnabled.BoolValue;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3MaxConnectionsEnabled = _NTxtIPDirectP3MaxConnections.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3MaxConnectionsValue = int.Parse(_NTxtIPDirectP3MaxConnections.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP3EOJTimeoutEnabled = _NTxtIPDirectP3EOJTimeout.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3EOJTimeoutValue = int.Parse(_NTxtIPDirectP3EOJTimeout.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageEnabled = _DdIPDirectP3BannerPageEnabled.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageValue = (Port9100BannerPage)int.Parse(_DdIPDirectP3BannerPageEnabled.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageEachDocJobEnabled = _DdIPDirectP3BannerPageEachDocJob.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageEachDocJobValue = (TRiState1)int.Parse(_DdIPDirectP3BannerPageEachDocJob.Value);
            SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageJobContainPJLEnabled = _DdIPDirectP3BannerPageJobContainPJL.IsEnabled;
            SmartConfigSet.SmartProtocol.Print.IPDirectP3BannerPageJobContainPJLValue = (TRiState1)int.Parse(_DdIPDirectP3BannerPageJobContainPJL.Value);
        }
        SmartConfigSet.SmartProtocol.Print.IPPEnabled = _DdIPPEnabled.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.IPPValue = _DdIPPEnabled.BoolValue;
        SmartConfigSet.SmartProtocol.Print.IPPIdentifyPrinterEnabled = _DdIPPIdentifyPrinterEnabled.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.IPPIdentifyPrinterValue = _DdIPPIdentifyPrinterEnabled.BoolValue;
        SmartConfigSet.SmartProtocol.Print.RemoteIPPFaxOutLogDisplayEnabled = _DdRemoteIPPFaxOutLogDisplayEnabled.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.RemoteIPPFaxOutLogDisplayValue = _DdRemoteIPPFaxOutLogDisplayEnabled.BoolValue;
        SmartConfigSet.SmartProtocol.Print.RequireAuthenticationEnabled = _DdRequireAuthentication.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.RequireAuthenticationValue = Convert.ToInt16(_DdRequireAuthentication.Value);
        SmartConfigSet.SmartProtocol.Print.ValidationLocationEnabled = _DdValidationLocation.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.ValidationLocationValue = Convert.ToInt16(_DdValidationLocation.Value);
        SmartConfigSet.SmartProtocol.Print.AuthenticationTypeEnabled = _DdAuthenticationType.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.AuthenticationTypeValue = Convert.ToInt16(_DdAuthenticationType.Value);
        SmartConfigSet.SmartProtocol.Print.DefaultServerEnabled = _DdDefaultServer.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.DefaultServerValue = Convert.ToInt16(_DdDefaultServer.Value);
        SmartConfigSet.SmartProtocol.Print.IsPrintFromUSBEnabled = _DdUSBPrintEnabled.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.IsPrintFromUSBEnabledValue = _DdUSBPrintEnabled.BoolValue;

        // In device edit, the service locks follow the protocol switches: turning a protocol off
        // locks it. Each lock is touched only when the device reports that service as supported.
        if (ModeType == ModeType.DeviceEdit)
        {
            if (SmartConfigSet.SmartSecurity.DisableServices.LprSupported)
            {
                SmartConfigSet.SmartSecurity.DisableServices.LprLocked = !_DdLPREnabled.BoolValue;
            }
            if (SmartConfigSet.SmartSecurity.DisableServices.Port9100Supported)
            {
                SmartConfigSet.SmartSecurity.DisableServices.Port9100Locked = !_DdIPDirectEnabled.BoolValue;
            }
            if (SmartConfigSet.SmartSecurity.DisableServices.IPPSupported)
            {
                SmartConfigSet.SmartSecurity.DisableServices.IPPLocked = !_DdIPPEnabled.BoolValue;
            }

            // These four locks are cleared on every device-edit save, whatever this page's fields
            // hold.
            SmartConfigSet.SmartSecurity.DisableServices.ScanToFaxLocked = false;
            SmartConfigSet.SmartSecurity.DisableServices.ScanToFileLocked = false;
            SmartConfigSet.SmartSecurity.DisableServices.ScanToEmailLocked = false;
            SmartConfigSet.SmartSecurity.DisableServices.IFaxSendLocked = false;
        }

        SmartConfigSet.SmartProtocol.Print.USBConnectionModeEnabled = _DdUSBConnectionMode.IsEnabled;
        // The connection mode is read from the item value, not the text used in the summary test.
        SmartConfigSet.SmartProtocol.Print.USBConnectionModeValue = int.Parse(_DdUSBConnectionMode.Value);

        SmartConfigSet.SmartProtocol.Print.PrintTimeOutEnabled = _TxtPrintTimeOut.IsEnabled;
        // The timeout is parsed whatever the connection mode is, so the field must hold an integer
        // even when the mode disables it. Empty or non-numeric text throws FormatException here.
        SmartConfigSet.SmartProtocol.Print.PrintTimeOutValue = int.Parse(_TxtPrintTimeOut.Value);

        SmartConfigSet.SmartProtocol.Print.PoweredDuringSleepModeEnabled = _DdPoweredDuringSleepMode.IsEnabled;
        SmartConfigSet.SmartProtocol.Print.PoweredDuringSleepModeValue = _DdPoweredDuringSleepMode.BoolValue;

        // base.GetValues runs last, after every protocol and security field has been written.
        base.GetValues();
    }
    #endregion

    /// <summary>
    /// Reports whether the last apply for the print settings left errors on any protocol switch.
    /// </summary>
    public override bool HasErrors()
    {
        // SetResults runs first so that each control's ShowError reflects the latest apply result
        // before it is read.
        SetResults(SmartConfigSet.SmartProtocol.Print.ConfigSetApplyResult);
        HasError = _DdLPREnabled.ShowError;
        HasError = _DdIPDirectEnabled.ShowError;
        HasError = _DdIPPEnabled.ShowError;
        HasError = _DdIPPIdentifyPrinterEnabled.ShowError;
        HasError = _DdRemoteIPPFaxOutLogDisplayEnabled.ShowError;
        return base.HasErrors();
    }
}
}
