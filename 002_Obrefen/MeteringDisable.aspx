<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MeteringDisable" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.VELVELIN" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Literal ID="LiteralDisableMessage" runat="server" />
<cc1:uc_UIDataRepeater ID="uc_UIDataRepeater1" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
