<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.clone4" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_userPass" Src="~/uc_userPass.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="pageInfo" runat="server" />
<uc:uc_userPass ID="uc_userPass" runat="server" />
<uc:TableControl ID="printerList" runat="server" />
<asp:CustomValidator ID="noSelectedPrinter" runat="server" />
<gw:StyledButton ID="continueButton" runat="server" Action="Event" Text="SDE_FINISH" OnClick="btnFinish_Click" />
<gw:StyledButton ID="cancelButton" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
