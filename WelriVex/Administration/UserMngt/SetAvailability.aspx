<%@ Page Language="C#" AutoEventWireup="false" MasterPageFile="~/MasterContent.master" Inherits="Obrefen.CWW.Administration_UserMngt_SetAvailability" %>
<%@ Register TagPrefix="uc" TagName="SetAvailCtrl" Src="~/Administration/UserMngt/Controls/SetAvailCtrl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<gw:StyledLabel ID="_LblTitle" runat="server" />
<uc:SetAvailCtrl ID="SetAvailCtrl1" runat="server" />
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_BtnSave" runat="server" Action="Event" Text="SDE_SAVE" />
<gw:StyledButton ID="_BtnApply" runat="server" Action="Event" Text="SDE_APPLY" />
<gw:StyledButton ID="_BtnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" />
</gw:ButtonContainer>
</asp:Content>
