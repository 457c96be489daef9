<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterContent.master" Inherits="Obrefen.CWW.Administration_UserMngt_CustomerEdit" %>
<%@ Register TagPrefix="uc" TagName="CustomerEditCtrl" Src="~/CustomerEditCtrl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<gw:StyledLabel ID="_LblTitle" runat="server" />
<uc:CustomerEditCtrl ID="CustomerEditCtrl1" runat="server" />
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_BtnSave" runat="server" Action="Event" Text="SDE_SAVE" />
<gw:StyledButton ID="_BtnApply" runat="server" Action="Event" Text="SDE_APPLY" />
<gw:StyledButton ID="_BtnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" />
</gw:ButtonContainer>
</asp:Content>
