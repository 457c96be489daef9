<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToFile_RepositoryCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="FileShareCtrl" Src="~/Devices/ConfigSets/ScanService/FileShareCtrl.ascx" %>
<gw:BoundBox ID="boxRepos" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdNumberOfRepos" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<asp:Panel ID="_DefaultPanel" runat="server">
<gw:BoundBox ID="_DefaultRepo" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<uc:FileShareCtrl ID="_FileShareDefaultRepo" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_Repo1Panel" runat="server">
<gw:BoundBox ID="_Repo1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<uc:FileShareCtrl ID="_FileShareRepo1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_Repo2Panel" runat="server">
<gw:BoundBox ID="_Repo2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<uc:FileShareCtrl ID="_FileShareRepo2" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_Repo3Panel" runat="server">
<gw:BoundBox ID="_Repo3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<uc:FileShareCtrl ID="_FileShareRepo3" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="_Repo4Panel" runat="server">
<gw:BoundBox ID="_Repo4" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
<uc:FileShareCtrl ID="_FileShareRepo4" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
