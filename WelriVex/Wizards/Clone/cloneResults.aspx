<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.cloneResults" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="hid_return_to" runat="server" />
<asp:TextBox ID="startMacClient" runat="server" />
<asp:TextBox ID="successDevices" runat="server" />
<asp:TextBox ID="failDevices" runat="server" />
<asp:TextBox ID="failCause" runat="server" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="cellProgressBar" runat="server" /></asp:TableRow></asp:Table>
<gw:ProgressIndicator ID="barProgress" runat="server" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="cellResults" runat="server" /></asp:TableRow></asp:Table>
<asp:Repeater ID="successRepeater" runat="server" />
<asp:Repeater ID="failRepeater" runat="server" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="cellButton" runat="server" /></asp:TableRow></asp:Table>
<gw:StyledButton ID="btnDownload" runat="server" Action="Event" />
<gw:StyledButton ID="btnOK" runat="server" Action="Event" OnClick="btnOk_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
