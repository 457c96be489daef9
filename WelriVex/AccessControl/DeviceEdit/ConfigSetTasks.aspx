<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.dev_ConfigSetTasks" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<asp:CustomValidator ID="validNewTask" runat="server" />
<gw:StyledButton ID="ActionButton" runat="server" Action="Event">
<gw:StyledButton_Menu ID="StyledButton_Menu1" runat="server">
<gw:StyledButton_MenuItem ID="_BtnQuickSetup" runat="server" />
<gw:StyledButton_MenuItem ID="_BtnNewApp" runat="server" />
<gw:StyledButton_MenuItem ID="_BtnEdit" runat="server" />
<gw:StyledButton_MenuItem ID="_ResultsProgress" runat="server" />
<gw:StyledButton_MenuItem ID="_OrderTasks" runat="server" />
<gw:StyledButton_MenuItem ID="_StopRunning" runat="server" />
<gw:StyledButton_MenuItem ID="_ReStart" runat="server" />
<gw:StyledButton_MenuItem ID="_ClearQueued" runat="server" />
<gw:StyledButton_MenuItem ID="_BtnDelete" runat="server" />
</gw:StyledButton_Menu>
</gw:StyledButton>
<uc:TableControl ID="tblctrl_ConfigSetTasks" runat="server" />
</Content>
</uc:MasterPageDevices>
</html>
