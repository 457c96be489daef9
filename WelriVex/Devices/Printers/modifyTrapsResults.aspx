<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.modifyTrapsResults" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="startDate" runat="server" />
<gw:StyledLabel ID="endDate" runat="server" />
<gw:StyledLabel ID="taskDuration" runat="server" />
<asp:Panel ID="progressPanel" runat="server" />
<gw:ProgressIndicator ID="currentProgress" runat="server" />
<gw:StyledImage ID="statusIcon" runat="server" />
<gw:StyledLabel ID="statusMessage" runat="server" />
<gw:StyledLabel ID="devicesPassed" runat="server" />
<gw:StyledLabel ID="devicesFailed" runat="server" />
<gw:StyledLabel ID="currentTotal" runat="server" />
<gw:BoundBox ID="boxResults" runat="server" />
<asp:Repeater ID="testResults" runat="server" />
<gw:StyledButton ID="okButton" runat="server" Action="Event" OnClick="okButton_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
