<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.install2" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="pageInfo" runat="server" />
<uc:TableControl ID="printerList" runat="server" />
<gw:StyledButton ID="continueButton" runat="server" Action="Event" />
<asp:CustomValidator ID="noSelectedPrinter" runat="server" />
<gw:StyledButton ID="cancelButton" runat="server" Action="Event" />
<asp:TextBox ID="installDoneCancelUrl" runat="server" />
<asp:TextBox ID="installOriginalReference" runat="server" />
<gw:StyledButton ID="btnContinue" runat="server" Action="Event" OnClick="btnContinue_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
