<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.TableControl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="PagingToolbar" Src="~/PagingToolbar.ascx" %>
<%@ Register TagPrefix="uc" TagName="Search" Src="~/Search.ascx" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="boxHead" runat="server">
<gw:StyledButton ID="prefButton" runat="server" Action="Event" OnClick="btnPrefsText_Click" />
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Table ID="MainTable1" runat="server">
<asp:TableRow ID="tr_pagingtoolbar_top" runat="server"><asp:TableCell><uc:PagingToolbar ID="pagingToolbarTop" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="tr_searchtoolbar" runat="server"><asp:TableCell><uc:Search ID="search" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow runat="server"><asp:TableCell>
<asp:DataGrid ID="dataGridPMH" runat="server" />
<asp:DataGrid ID="dataGridReports" runat="server" />
<asp:DataGrid ID="dataGridAMRTrxLog" runat="server" />
<asp:DataGrid ID="dataGridNetworkSummary" runat="server" />
<asp:DataGrid ID="dataGridNetworkSummaryDetailsDisco" runat="server" />
<asp:DataGrid ID="dataGridNetworkSummaryDetailsEvent" runat="server" />
<asp:DataGrid ID="dataGridDiscovery" runat="server" />
<asp:DataGrid ID="dataGridConfigSets" runat="server" />
<asp:DataGrid ID="dataGridConfigSetTasks" runat="server" />
<asp:DataGrid ID="dataGridUpgradeFiles" runat="server" />
<asp:DataGrid ID="dataGridUpgradeTasks" runat="server" />
<asp:DataGrid ID="dataGridDBAUsers" runat="server" />
<asp:DataGrid ID="mDataGridDomainGroup" runat="server" />
<asp:DataGrid ID="dataGridPrintPolicyLog" runat="server" />
<asp:DataGrid ID="dataGridPrintPolicyPlans" runat="server" />
<asp:DataGrid ID="dataGridPrintControlRules" runat="server" />
<asp:DataGrid ID="dataGridChargebackCodes" runat="server" />
<asp:DataGrid ID="dataGridDocumentTypes" runat="server" />
<asp:DataGrid ID="dataGridAuditLog" runat="server" />
<asp:DataGrid ID="dataGridCustomerGroups" runat="server" />
<asp:DataGrid ID="dataGridUpgradeAndroidFiles" runat="server" />
<asp:DataGrid ID="dataGridUpgradeAndroidTasks" runat="server" />
<asp:DataGrid ID="dataGridClonePrintersFiles" runat="server" />
<asp:DataGrid ID="dataGridClonePrintersTasks" runat="server" />
<asp:DataGrid ID="dataGridFirmwareCompliance" runat="server" />
<asp:DataGrid ID="dataGrid" runat="server" />
<cc1:DataGridController ID="dataGridController" runat="server" />
</asp:TableCell></asp:TableRow>
<asp:TableRow ID="tr_pagingtoolbar_bottom" runat="server"><asp:TableCell><hr id="hr_pagingtoolbar_bottom" runat="server" /><uc:PagingToolbar ID="pagingToolbarBottom" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footMain" runat="server" Visible="false">
<gw:BoundBox_Foot_Note ID="noteMain" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
