<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.xupgradeSelectFile" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:CustomValidator ID="noSelection" runat="server" />
<gw:StyledLabel ID="lbl_SelectedModels" runat="server" />
<asp:Repeater ID="printerRepeater" runat="server" />
<uc:TableControl ID="fileList" runat="server" Mode="UpgradeFiles" />
<gw:StyledButton ID="btn_Continue" runat="server" Action="Event" />
<gw:StyledButton ID="btnAddDelete" runat="server" Action="Event" OnClick="btnAddDelete_Click" />
<gw:StyledButton ID="btnContinue" runat="server" Action="Event" OnClick="btnContinue_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
