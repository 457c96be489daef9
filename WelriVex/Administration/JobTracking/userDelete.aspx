<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AdminJobTrackingUserDelete" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="selectedUserListCSV" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
