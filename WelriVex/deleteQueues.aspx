<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deleteQueues" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lable_delete_errors" runat="server" />
<asp:Table ID="table_warning" runat="server" />
<asp:Label ID="delQueueLabel" runat="server" />
<asp:Table ID="table_queues_header" runat="server" />
<asp:Repeater ID="rep_queues" runat="server" />
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
