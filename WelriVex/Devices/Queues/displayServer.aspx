<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.displayServer" %>
<%@ Register TagPrefix="uc" TagName="MasterPageCollapseTitleMainFrame" Src="~/MasterPageCollapseTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageCollapseTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:CustomValidator ID="serverOffline" runat="server" />
<gw:StyledLabel ID="label_server_status" runat="server" />
<gw:StyledLabel ID="labelQueueEnumerationStatus" runat="server" />
<uc:uc_actions_generic ID="uc_actions1" runat="server" />
<gw:Subsection ID="ssComment" runat="server">
<gw:StyledLabel ID="slComment" runat="server" />
</gw:Subsection>
<asp:Label ID="selectedPrinterList" runat="server" />
<uc:TableControl ID="printerList" runat="server" />
</Content>
</uc:MasterPageCollapseTitleMainFrame>
</html>
