<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Task_OrderTasks" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="OrderControl" Src="~/OrderControl.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server" ID="TabTable">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <uc:OrderControl ID="OrderControl1" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:ButtonContainer runat="server" ID="ButtonContainer1">
  <gw:StyledButton ID="_BtnSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="BtnSave_Click" />
  <gw:StyledButton ID="_BtnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="tbtnCancel_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
