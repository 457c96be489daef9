<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AdminJobTrackingDeviceBasedAccounting" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:CustomValidator ID="actDeleteUsersValidator" runat="server" />
<uc:TableControl ID="userTableControl" runat="server" Mode="DBAUsers" />
</Content>
</uc:MasterPageAdmin>
</html>
