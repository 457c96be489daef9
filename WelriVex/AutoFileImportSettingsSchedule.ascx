<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AutoFileImportSettingsSchedule" %>
<%@ Register TagPrefix="uc" TagName="uc_SchedulerEvent" Src="~/uc_SchedulerEvent.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="ImportSettingsBoundbox" runat="server">
<gw:BoundBox_Body ID="Boundbox_body1" runat="server">
<asp:Label ID="importDirectoryTextbox" runat="server" />
<asp:CustomValidator ID="importDirectoryValidator" runat="server" />
<asp:CheckBox ID="ckEnableAutoImport" runat="server" />
<gw:StyledLabel ID="StyledLabel4" runat="server" />
<gw:StyledButton ID="importNowButton" runat="server" Action="Event" Onclick="importNowButton_click" />
<uc:uc_SchedulerEvent ID="importScheduleCtrl" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="recordOptions" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:CheckBox ID="recordOptionCreate" runat="server" />
<gw:StyledLabel ID="recordOptionCreateLabel" runat="server" />
<asp:CustomValidator ID="NewRecordsValidator" runat="server" />
<asp:CheckBox ID="recordOptionUpdate" runat="server" />
<gw:StyledLabel ID="recordOptionUpdateLabel" runat="server" />
<asp:CustomValidator ID="UpdateRecordsValidator" runat="server" />
<gw:StyledButton ID="exportTemplateButton" runat="server" Action="Event" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="fileFormatFootnote" runat="server" />
<gw:Spacer ID="additionalFootnoteSpacer" runat="server" />
<gw:BoundBox_Foot_Note ID="additionalFootnote" runat="server" />
<gw:Spacer ID="footnoteLogDirSpacer" runat="server" />
<gw:BoundBox_Foot_Note ID="footnoteLogDir" runat="server" />
<gw:Spacer ID="footnoteImportDocuspSpacer" runat="server" />
<gw:BoundBox_Foot_Note ID="footnoteImportDocusp" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="testPathButton" runat="server" Action="Event" Onclick="testPathButton_click" />
