<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_Trap_TrapCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxTrap" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<gw:StyledLabel ID="_LblNotSupported" runat="server" Visible="false" />
<asp:Table ID="TrapActionTable" runat="server" />
<cc:ConfigSetItemCtrl ID="_TrapAction" runat="server" ControlType="CustomControl" />
<asp:RadioButtonList ID="_RdoTrapAction" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="_TrapList" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:HiddenField ID="_HidSelectedTraps" runat="server" />
<asp:GridView ID="_TrapListGridview" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateField>
<HeaderTemplate><asp:CheckBox ID="_TrapSelectAll" runat="server" /></HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="_TrapSelect" runat="server" /></ItemTemplate>
</asp:TemplateField>
<asp:TemplateField HeaderText="SDE_TRAPS"><ItemTemplate><gw:StyledLabel ID="_LblTraps" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="SDE_PROTOCOL"><ItemTemplate><gw:StyledLabel ID="_LblProtocol" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
</gw:BoundBox_Body>
</gw:BoundBox>
