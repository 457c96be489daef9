<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AdminJobTrackingUsersExport" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server" OnCancelClick="btnCancel_Click">
<Content>
<asp:RadioButton ID="SelectedUsersRadioButton" runat="server" />
<gw:StyledLabel ID="SelectedUsersLabel" runat="server" />
<asp:RadioButton ID="AllUsersRadioButton" runat="server" />
<gw:StyledButton ID="btnDownload" runat="server" Text="Download" Action="URL" />
</Content>
</cww:MasterPageAdmin>
</html>
