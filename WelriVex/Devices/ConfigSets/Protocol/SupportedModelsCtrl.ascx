<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_SupportedModelsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxSupportedModels" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:Table ID="SupportedModelTable" runat="server" />
<gw:StyledLabel ID="_LblWarning" runat="server" />
<asp:Table ID="tbl" runat="server" />
<gw:StyledLabel ID="_LblSupportedModels" runat="server" />
<gw:StyledLabel ID="_LblSupportedModelsCnt" runat="server" />
<gw:StyledLabel ID="_LblDevicesDiscovered" runat="server" />
<gw:StyledLabel ID="_LblDevicesDiscoveredCnt" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:GridView ID="_SupportedGridView" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="SupportedModel" />
<asp:BoundField DataField="DevicesDiscovered" />
</Columns>
</asp:GridView>
</gw:BoundBox_Body>
</gw:BoundBox>
