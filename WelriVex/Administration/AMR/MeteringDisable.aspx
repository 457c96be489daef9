<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MeteringDisable" %>
<%@ Register TagPrefix="uc" TagName="uc_UIDataRepeater" Src="~/uc_UIDataRepeater.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.VELVELIN" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Literal ID="LiteralDisableMessage" runat="server" />
<uc:uc_UIDataRepeater ID="uc_UIDataRepeater1" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
