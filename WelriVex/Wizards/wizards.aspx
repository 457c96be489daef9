<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.wizards" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="StyledDescLink" Src="~/Controls/StyledDescLink.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server">
  <asp:TableRow runat="server" ID="trUpgradeAndroid">
    <asp:TableCell runat="server">
      <uc:StyledDescLink ID="Styleddesclink1" runat="server" LinkTextEnum="SDE_UPGRADE_ANDROID" NavigateUrl="~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="trClone">
    <asp:TableCell runat="server">
      <uc:StyledDescLink ID="Styleddesclink8" runat="server" LinkTextEnum="SDE_CLONE" NavigateUrl="~/Wizards/Clone/clone2.aspx" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="trClonePrinters">
    <asp:TableCell runat="server">
      <uc:StyledDescLink ID="Styleddesclink5" runat="server" LinkTextEnum="SDE_CLONE_PRINTERS" NavigateUrl="~/Wizards/PrinterClone/PrinterCloneStart.aspx" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="trFI">
    <asp:TableCell runat="server">
      <uc:StyledDescLink ID="StyledDescLink4" runat="server" LinkTextEnum="SDE_FIRMWARE_UPGRADE" NavigateUrl="~/Wizards/Upgrade/xupgradeStart.aspx" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
