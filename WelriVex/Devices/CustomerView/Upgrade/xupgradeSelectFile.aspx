<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.xupgradeSelectFile" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="MasterPage" runat="server">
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
</uc:MasterPage>
</html>
