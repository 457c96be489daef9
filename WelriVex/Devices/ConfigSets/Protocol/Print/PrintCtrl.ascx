<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_Print_PrintCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="FtpCtrl" Src="~/Devices/ConfigSets/Protocol/Print/FtpCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SFTPFilling" Src="~/Devices/ConfigSets/Protocol/Print/SFTPFilling.ascx" %>
<%@ Register TagPrefix="uc" TagName="WSDCtrl" Src="~/Devices/ConfigSets/Protocol/Print/WSDCtrl.ascx" %>
<asp:Table ID="_IPNetworkTable" runat="server" />
<gw:BoundBox ID="boxLPR" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdLPREnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtLPRPort" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtLPRMaxNumConnections" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdLPRPDLSwitching" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPlaceTemporaryHoldonWhichJobs" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPDLBannerPage" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxIPDirect" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdIPDirectEnabled" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxIPDirectPort1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtIPDirectP1Port" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP1BiDiEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP1PDLSwitchingEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_NTxtIPDirectP1MaxConnections" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_NTxtIPDirectP1EOJTimeout" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP1BannerPageEnabled" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP1BannerPageEachDocJob" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP1BannerPageJobContainPJL" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxIPDirectPort2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtIPDirectP2Port" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP2BiDiEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP2PDLSwitchingEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_NTxtIPDirectP2MaxConnections" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_NTxtIPDirectP2EOJTimeout" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP2BannerPageEnabled" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP2BannerPageEachDocJob" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP2BannerPageJobContainPJL" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxIPDirectPort3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtIPDirectP3Port" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP3BiDiEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP3PDLSwitchingEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_NTxtIPDirectP3MaxConnections" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_NTxtIPDirectP3EOJTimeout" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP3BannerPageEnabled" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP3BannerPageEachDocJob" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPDirectP3BannerPageJobContainPJL" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxIPP" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdIPPEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPPIdentifyPrinterEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdRemoteIPPFaxOutLogDisplayEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdRequireAuthentication" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdValidationLocation" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAuthenticationType" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdDefaultServer" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<uc:FtpCtrl ID="FtpCtrl1" runat="server" />
<uc:SFTPFilling ID="SFTPCtrl2" runat="server" />
<uc:WSDCtrl ID="WSDCtrl1" runat="server" />
<gw:BoundBox ID="boxPrintFromUSB" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body6" runat="server">
<cc:ConfigSetItemCtrl ID="_DdUSBPrintEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdUSBConnectionMode" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtPrintTimeOut" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdPoweredDuringSleepMode" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
