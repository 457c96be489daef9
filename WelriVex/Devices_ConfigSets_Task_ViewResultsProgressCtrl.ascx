<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ViewResultsProgressCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="ViewProgress" Src="~/Devices_ConfigSets_Task_ViewProgress.ascx" %>
<%@ Register TagPrefix="uc" TagName="ViewResults" Src="~/Devices_ConfigSets_Task_ViewResults.ascx" %>
<asp:ScriptManager ID="ScriptManager2" runat="server" />
<asp:Table ID="TabTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledLabel ID="_ConfigSetTitle" runat="server" />
<gw:TabNav ID="DTabs" runat="server">
  <gw:TabNav_HeadContent ID="TabNav_HeadContent1" runat="server" />
  <gw:TabNav_Tab ID="ProgressTab" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate><uc:ViewProgress ID="ViewProgressCtrl1" runat="server" /></ContentTemplate></asp:UpdatePanel>
  </gw:TabNav_Tab>
  <gw:TabNav_Tab ID="ResultsTab" runat="server">
    <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate><uc:ViewResults ID="ViewResultsCtrl1" runat="server" /></ContentTemplate></asp:UpdatePanel>
  </gw:TabNav_Tab>
</gw:TabNav>
</asp:TableCell></asp:TableRow></asp:Table>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_BtnOK" runat="server" Action="Event" />
<gw:StyledButton ID="_BtnStop" runat="server" Action="Event" />
</gw:ButtonContainer>
