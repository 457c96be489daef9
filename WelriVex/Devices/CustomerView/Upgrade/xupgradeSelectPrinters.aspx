<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.xupgradeSelectPrinters" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_userPass" Src="~/uc_userPass.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lbl_directions" runat="server" />
<uc:uc_userPass ID="userPass" runat="server" />
<uc:TableControl ID="fileList" runat="server" Mode="Printers" />
<asp:CustomValidator ID="noSelection" runat="server" />
<gw:StyledButton ID="btnAddDelete" runat="server" Action="Event" OnClick="btnAddDelete_Click" />
<gw:StyledButton ID="btnContinue" runat="server" Action="Event" OnClick="btnContinue_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPage>
</html>
