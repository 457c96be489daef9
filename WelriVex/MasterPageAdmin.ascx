<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageAdmin" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<cww:MasterPageTitleMainFrame ID="m" runat="server">
<Content>
<asp:PlaceHolder ID="phContentAdmin" runat="server" />
<asp:CustomValidator ID="saveValidator" runat="server" OnServerValidate="saveValidate" />
<gw:ButtonContainer ID="buttonContainer" runat="server">
<gw:StyledButton ID="save_button_mp" runat="server" Action="Event" Text="SDE_SAVE" OnClick="save_button_Click" />
<gw:StyledButton ID="apply_button_mp" runat="server" Action="Event" Text="SDE_APPLY" Visible="false" OnClick="apply_button_Click" />
<gw:StyledButton ID="cancel_button_mp" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="cancel_button_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageTitleMainFrame>
