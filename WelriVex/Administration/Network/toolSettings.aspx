<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.toolSettings" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
</Content>
</uc:MasterPageAdmin>
</html>
