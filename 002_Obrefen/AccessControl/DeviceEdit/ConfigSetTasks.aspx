<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.dev_ConfigSetTasks" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.VELVELIN" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<asp:CustomValidator ID="validNewTask" runat="server" />
<cc1:TableControl ID="tblctrl_ConfigSetTasks" runat="server" />
</Content>
</uc:MasterPageDevices>
</html>
