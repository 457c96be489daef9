<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_PrinterExpresssionsTest" %>
<%@ Register TagPrefix="uc" TagName="MasterPageCollapseTitleMainFrame" Src="~/MasterPageCollapseTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageCollapseTitleMainFrame ID="m" runat="server">
<Content>
<gw:StyledLabel ID="pageTittle" runat="server" />
<asp:Table ID="tblError" runat="server" Visible="false"><asp:TableRow><asp:TableCell>
<gw:StyledLabel ID="labelMessage" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<gw:Subsection ID="ssComment" runat="server" />
<gw:StyledLabel ID="slComment" runat="server" />
<gw:StyledLabel ID="resultsWarningMessage" runat="server" />
<asp:Label ID="selectedPrinterList" runat="server" />
<uc:TableControl ID="resultsPrinterList" runat="server" />
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_tbtnBack" runat="server" Action="Event" Text="SDE_BACK" OnClick="tbtnBack_Click" />
</gw:ButtonContainer>
</Content>
</uc:MasterPageCollapseTitleMainFrame>
</html>
