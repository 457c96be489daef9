<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_BillingMeterCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:DataList ID="_BillingMetersDataList" runat="server">
<ItemTemplate>
<asp:Table ID="_MeterTable" runat="server"><asp:TableRow><asp:TableCell>
<cc:ConfigSetItemCtrl ID="_TxtCount" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
</ItemTemplate>
</asp:DataList>
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note2" runat="server" />
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note3" runat="server" />
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note4" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
