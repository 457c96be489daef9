<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_SystemTimeaout_SystemTimeoutCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxSystemTimout1" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:Table ID="tblSystemTimeOut" runat="server" />
<gw:StyledLabel ID="_LblWebSystemTimeOut" runat="server" />
<cc:ConfigSetItemCtrl ID="_txtBoxTimeOut" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_lblTimeoutHelp" runat="server" ControlType="CustomControl" />
<gw:StyledLabel ID="_LblTouchUserTimeOut" runat="server" />
<cc:ConfigSetItemCtrl ID="_txtBoxTouchScreenTimeOutMinutes" runat="server" ControlType="NumericTextBox" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="_txtBoxTouchTimeOutSecondsCell" runat="server" /></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_txtBoxTouchTimeOutSeconds" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_lblTouchScreenTimeoutHelp" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_ctrlWarningScreen" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_lblwarningScreenHelp" runat="server" ControlType="CustomControl" />
<gw:StyledLabel ID="_LblAutoResumeAfterStop" runat="server" />
<cc:ConfigSetItemCtrl ID="_ctrlAutoResumeEnable" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_lblAutResumeEnableHelp" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_txtBoxAutoResumeTimeoutInSeconds" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
