<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Other_HPDefaults_FileSystemDefaultsCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxFileSystemDefaults" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdFileSystemExternalAccess" runat="server" ControlType="CustomControl" />
    <asp:Table ID="tableFileSystemExternalAccess" runat="server">
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdFileSystemExternalAccessPJL" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdFileSystemExternalAccessNFS" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdFileSystemExternalAccessPML" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdFileSystemExternalAccessPostScript" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
    </asp:Table>
    <cc:ConfigSetItemCtrl ID="_DdSecureFileEraseMode" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server" />
</gw:BoundBox>
