<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_Printers_groupInfoConfig" %>
<%@ Register TagPrefix="uc" TagName="Networkuc_config_statisticsgroup" Src="~/uc_config_statisticsgroup.ascx" %>
<%@ Register TagPrefix="uc" TagName="PrinterGroupDomain" Src="~/AssignPrintGroup_DomainGroups.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_SchedulerEvent" Src="~/uc_SchedulerEvent.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_commSettings" Src="~/uc_commSettings.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_assetMgrExport" Src="~/uc_config_assetMgrExport.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_identity" Src="~/uc_config_identity.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_statistics" Src="~/uc_config_statistics.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_status" Src="~/uc_config_status.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>Devices_Printers_groupInfoConfig</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="_Title" runat="server" />
<uc:uc_config_identity ID="uc_config_identity1" runat="server" />
<asp:Table ID="tblGroupType" runat="server" />
<asp:RadioButton ID="radTopLevelGroup" runat="server" Onclick="radTopLevelGroup_onclick" />
<asp:RadioButton ID="radSubgroupOf" runat="server" Onclick="radSubgroupOf_onclick" />
<asp:ListBox ID="selAvailableGroups" runat="server" />
<gw:Subsection ID="SubSection" runat="server" />
<uc:uc_commSettings ID="uc_commSettings" runat="server" />
<uc:uc_config_status ID="uc_config_status1" runat="server" />
<uc:uc_SchedulerEvent ID="PrinterExtendedDataSchedule" runat="server" />
<div id="PrinterExtendedDataScheduleSpacer" runat="server"></div>
<uc:Networkuc_config_statisticsgroup ID="uc_econfig_statistics1" runat="server" />
<uc:uc_SchedulerEvent ID="PrinterAuditSchedule" runat="server" />
<uc:uc_config_statistics ID="uc_config_statistics1" runat="server" />
<uc:uc_config_assetMgrExport ID="uc_config_assetMgrExport1" runat="server" />
<gw:BoundBox ID="boxLocSync" runat="server">
<gw:BoundBox_Body runat="server">
<asp:Table runat="server"><asp:TableRow ID="tblrowSyncLocParent" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<input type="radio" id="radLocSyncParent" runat="server" />
<input type="radio" id="radLocSyncSysDef" runat="server" />
<input type="radio" id="radLocSyncNever" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="noteSyncLoc" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<uc:PrinterGroupDomain ID="domainGroupsPage" runat="server" />
<gw:StyledLabel ID="noteMain" runat="server" />
<gw:StyledLabel ID="noteMain1" runat="server" />
<gw:StyledButton ID="tbtnSave" runat="server" Action="Event" OnClick="tbtnSave_Click" />
<gw:StyledButton ID="tbtnCancel" runat="server" Action="Event" OnClick="tbtnCancel_Click" />
<asp:CustomValidator ID="validSave" runat="server" />
</form>
</body>
</html>
