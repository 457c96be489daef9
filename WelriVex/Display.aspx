<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.dev_ConfigSets_Display" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<uc:uc_actions_generic ID="uc_actions1" runat="server" />
<gw:StyledLabel ID="slComment" runat="server" />
<uc:TableControl ID="tblctrl_ConfigSets" runat="server" />
</Content>
</uc:MasterPageDevices>
</html>
