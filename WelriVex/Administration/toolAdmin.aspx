<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.ToolAdmin" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="mAdm" runat="server">
<Content>
<asp:Table ID="mTableToolAdmin" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
