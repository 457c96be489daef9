<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.locationSync" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="scheduleGeneric" Src="~/scheduleGeneric.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<gw:StyledLabel ID="startDate_literal" runat="server" />
<gw:StyledLabel ID="endDate_literal" runat="server" />
<gw:StyledLabel ID="status_literal" runat="server" />
<gw:StyledLabel ID="source_literal" runat="server" />
<gw:StyledLabel ID="dest_literal" runat="server" />
<gw:StyledLabel ID="nextStartDate_literal" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="noteLocSyncStatus" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<gw:StyledLabel ID="litAMWarning" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="footNoteAMSource" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="boxDestination" runat="server" />
<gw:BoundBox ID="boxSchedule" runat="server" />
<gw:StyledButton ID="syncNowButton" runat="server" Action="Event" />
<uc:scheduleGeneric ID="scheduleGeneric1" runat="server" />
<gw:StyledButton ID="sync_now" runat="server" Action="Event" Onclick="sync_now_onclick" />
<gw:StyledButton ID="btn_save" runat="server" Action="Event" Onclick="btn_save_onclick" />
<gw:StyledButton ID="btn_cancel" runat="server" Action="Event" Onclick="btn_cancel_onclick" />
<gw:StyledButton ID="locSource" runat="server" Action="Event" AutoPostBack="true" OnCheckedChanged="locSource_checkedChanged" />
</Content>
</uc:MasterPageAdmin>
</html>
