<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.groupInfo" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledButton ID="tbtnCfgGrp" runat="server" Action="Event" OnClick="tbtnCfgGrp_Click" />
<gw:StyledLabel ID="lblGroupName" runat="server" />
<gw:StyledHyperLink ID="hyperlinkOwnerURL" runat="server" />
<gw:StyledHyperLink ID="lblOwnerEmail" runat="server" />
<gw:StyledLabel ID="lblOwnerLocation" runat="server" />
<gw:StyledLabel ID="lblOwnerPhone" runat="server" />
<gw:StyledLabel ID="lblOwnerComment" runat="server" />
<gw:StyledLabel ID="lblCommSelection" runat="server" />
<gw:StyledLabel ID="lblCommSettings" runat="server" />
<gw:StyledLabel ID="lblStatusSelection" runat="server" />
<gw:StyledLabel ID="lblStatusSchedule" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trPrinterExtendedDataSeparator" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trPrinterExtendedDataHeader" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trPrinterExtendedDataData" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lblPrinterExtendedDataSelection" runat="server" />
<gw:StyledLabel ID="lblPrinterExtendedDataSchedule" runat="server" />
<gw:StyledLabel ID="lblExtendedSecuritySelection" runat="server" />
<gw:StyledLabel ID="lblExtendedSecuritySchedule" runat="server" />
<gw:StyledLabel ID="lblAuditLogSelection" runat="server" />
<gw:StyledLabel ID="lblAuditLogSchedule" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_statistics_divider" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tr_statistics_retrieval" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tr_statistics_selection_and_schedule" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lblStatisticsSelection" runat="server" />
<gw:StyledLabel ID="lblStatisticsSchedule" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_assetMgr_divider" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tr_assetMgrScheduled" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tr_assetMgrSched_selection_and_schedule" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lblAssetMgrSchedSelection" runat="server" />
<gw:StyledLabel ID="lblAssetMgrSchedValue" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_assetMgrEvent" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lblAssetMgrEventSelection" runat="server" />
<gw:StyledLabel ID="lblAssetMgrEventValue" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_location_synchronization_divider" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tr_location_synchronization" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tr_loc_sync_selection_and_schedule" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lblLocSyncSelection" runat="server" />
<gw:StyledLabel ID="lblLocSyncSchedule" runat="server" />
<asp:CustomValidator ID="validConfigure" runat="server" />
<gw:StyledButton ID="tbtnCfgFilter" runat="server" Action="Event" OnClick="tbtnCfgFilter_Click" />
<asp:Table ID="tblNoFilters" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_membership_inheritance_noexp" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lab_membership_inheritance_noexp" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_membership_inheritance_separator_noexp" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table ID="tableConfigureExpressions" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_membership_inheritance" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lab_membership_inheritance" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tr_membership_inheritance_separator" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Repeater ID="ExpressionRepeater" runat="server" />
<asp:CustomValidator ID="validConfigureFilter" runat="server" />
<gw:StyledButton ID="tbtnBack" runat="server" Action="Event" OnClick="tbtnBack_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
