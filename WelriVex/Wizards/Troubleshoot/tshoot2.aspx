<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.tShoot2" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="selectedPrinterList" runat="server" />
<uc:TableControl ID="printerList" runat="server" />
<asp:CustomValidator ID="noSelectedPrinter" runat="server" />
<gw:StyledButton ID="btnFinish" runat="server" Action="Event" OnClick="btnFinish_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
