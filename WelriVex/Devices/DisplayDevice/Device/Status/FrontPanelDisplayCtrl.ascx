<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Status_FrontPanelDisplayCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxFrontPanel" runat="server">
  <gw:BoundBox_Body runat="server">
    <cc:ConfigSetItemCtrl ID="_TxtConsole" runat="server" ControlType="CustomControl" />
    <asp:Image ID="_ImgConsolePicture" runat="server" Visible="false" />
    <asp:Table ID="_ConsoleTable" runat="server" Visible="false">
      <asp:TableRow><asp:TableCell ID="_ConsoleCell" runat="server">
        <asp:Repeater ID="_ConsoleRepeater" runat="server"><ItemTemplate><%# Container.DataItem %><br /></ItemTemplate></asp:Repeater>
      </asp:TableCell></asp:TableRow>
    </asp:Table>
    <cc:ConfigSetItemCtrl ID="_DdConsoleLocked" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdConsoleLanguage" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server">
    <gw:BoundBox_Foot_Note ID="noteLang" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
