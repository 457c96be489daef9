<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.displayComputer" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Label ID="selectedPrinterList" runat="server" />
<uc:uc_actions_generic ID="uc_actions_generic1" runat="server" />
<gw:StyledLabel ID="label_server_status" runat="server" />
<uc:TableControl ID="JITQueuesAndPrintersList" runat="server" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
