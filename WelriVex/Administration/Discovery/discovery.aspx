<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Migrated_discovery" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<uc:uc_actions_generic ID="uc_actions_generic1" runat="server" />
<gw:StyledLabel ID="slDescription" runat="server" />
<uc:TableControl ID="tableControl1" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
