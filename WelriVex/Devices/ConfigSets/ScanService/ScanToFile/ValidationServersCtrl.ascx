<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToFile_ValidationServersCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="FileShareCtrl" Src="~/Devices/ConfigSets/ScanService/FileShareCtrl.ascx" %>
<gw:BoundBox ID="boxValidationServers" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdNumberOfServers" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<asp:Panel ID="_Server1Panel" runat="server">
<gw:BoundBox ID="_Server1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<uc:FileShareCtrl ID="_ValidationServer1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_Server2Panel" runat="server">
<gw:BoundBox ID="_Server2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<uc:FileShareCtrl ID="_ValidationServer2" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_Server3Panel" runat="server">
<gw:BoundBox ID="_Server3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<uc:FileShareCtrl ID="_ValidationServer3" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_Server4Panel" runat="server">
<gw:BoundBox ID="_Server4" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
<uc:FileShareCtrl ID="_ValidationServer4" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_Server5Panel" runat="server">
<gw:BoundBox ID="_Server5" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body6" runat="server">
<uc:FileShareCtrl ID="_ValidationServer5" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_Server6Panel" runat="server">
<gw:BoundBox ID="_Server6" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body7" runat="server">
<uc:FileShareCtrl ID="_ValidationServer6" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
