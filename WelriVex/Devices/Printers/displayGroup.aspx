<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.displayGroup" %>
<%@ Register TagPrefix="uc" TagName="MasterPageCollapseTitleMainFrame" Src="~/MasterPageCollapseTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageCollapseTitleMainFrame ID="m" runat="server">
<Content>
<asp:Table ID="tblError" runat="server" Visible="false">
  <asp:TableRow><asp:TableCell><gw:StyledLabel ID="labelMessage" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<uc:uc_actions_generic ID="uc_actions1" runat="server" />
<uc:uc_actions_generic ID="uc_actions_amr" runat="server" Visible="false" />
<gw:Subsection ID="ssComment" runat="server">
<gw:StyledLabel ID="slComment" runat="server" />
</gw:Subsection>
<asp:Label ID="selectedPrinterList" runat="server" />
<uc:TableControl ID="printerList" runat="server" />
</Content>
</uc:MasterPageCollapseTitleMainFrame>
</html>
