<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.driverstaging" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="uc" TagName="networkdrivertable" Src="~/networkdrivertable.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Label ID="selectedDriverList" runat="server" />
<uc:uc_actions_generic ID="uc_actions1" runat="server" />
<uc:networkdrivertable ID="driverList" runat="server" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" Text="SDE_BACK" OnClick="OnClick_Back" />
</Content>
</cww:MasterPageAdmin>
</html>
