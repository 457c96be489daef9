<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterContent.master" Inherits="Obrefen.VELVELIN.Administration_UserMngt_customersBulkChargeBack" %>
<%@ Register TagPrefix="uc" TagName="Administration_UserMngt_Controls_BulkChargeBackCtrl" Src="~/BulkChargebackCtrl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:CustomValidator ID="btnGridValidator" runat="server" />
<uc:Administration_UserMngt_Controls_BulkChargeBackCtrl ID="ChargeBackCtrl1" runat="server" />
<gw:StyledButton ID="_BtnSave" runat="server" Action="Event" />
<gw:StyledButton ID="_BtnCancel" runat="server" Action="Event" />
</asp:Content>
