<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Other_HPDefaults_ErrorHandlingCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxErrorHandling" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdAutoContinueError" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdCriticalErrorHandling" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_AutoContinueMediaType" runat="server" ControlType="CustomControl" />
    <asp:Table ID="AutoContinueTable" runat="server">
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdTimeoutBeforeContinue" runat="server" ControlType="DropDownList" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdAction" runat="server" ControlType="DropDownList" /></asp:TableCell></asp:TableRow>
    </asp:Table>
    <cc:ConfigSetItemCtrl ID="_DdSuppliesReplacement" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdJobHoldTimeout" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdJamRecovery" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
