<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGraphSendEmail" %>
<%@ Register TagPrefix="uc" TagName="MasterPageReports" Src="~/mp_masterpage_reports.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportRecipients" Src="~/reportRecipients.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageReports ID="MasterPageReports" runat="server">
<Content>
<asp:Label ID="selectedReports" runat="server" />
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="boxHead" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:CustomValidator ID="defaultRecipientsValidator" runat="server" />
<asp:RadioButton ID="dummyRecipientsRadio" runat="server" />
<uc:reportRecipients ID="reportRecipients1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<asp:CustomValidator ID="sendValidator" runat="server" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<gw:StyledButton ID="btnSend" runat="server" Action="Event" OnClick="btnSend_Click" />
</Content>
</uc:MasterPageReports>
</html>
