<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.parentGroup" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="Networkuc_config_statisticsgroup" Src="~/uc_config_statisticsgroup.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_SchedulerEvent" Src="~/uc_SchedulerEvent.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_statistics" Src="~/uc_config_statistics.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_status" Src="~/uc_config_status.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:uc_config_status ID="uc_config_status1" runat="server" />
<uc:uc_SchedulerEvent ID="PrinterExtendedDataSchedule" runat="server" />
<uc:Networkuc_config_statisticsgroup ID="uc_econfig_statistics1" runat="server" />
<uc:uc_SchedulerEvent ID="PrinterAuditSchedule" runat="server" />
<uc:uc_config_statistics ID="uc_config_statistics1" runat="server" />
<gw:BoundBox ID="boxLocSync" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<input type="radio" id="radLocSyncParent" runat="server" />
<input type="radio" id="radLocSyncSysDef" runat="server" />
<input type="radio" id="radLocSyncNever" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="noteSyncLoc" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<asp:RadioButton ID="rad_memInh_none" runat="server" />
<asp:RadioButton ID="rad_memInh_parent" runat="server" />
<asp:ListBox ID="selAvailableGroups" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<asp:CustomValidator ID="validSave" runat="server" />
<asp:CustomValidator ID="validSaveExtendedData" runat="server" />
<asp:CustomValidator ID="validSaveExtendedSecurity" runat="server" />
<asp:CustomValidator ID="validSave1" runat="server" />
<asp:CustomValidator ID="validSave2" runat="server" />
<asp:CustomValidator ID="validSave3" runat="server" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
