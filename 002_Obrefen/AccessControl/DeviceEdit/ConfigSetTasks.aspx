<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.dev_ConfigSetTasks" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<asp:CustomValidator ID="validNewTask" runat="server" />
<uc:TableControl ID="tblctrl_ConfigSetTasks" runat="server" />
</Content>
</uc:MasterPageDevices>
</html>
