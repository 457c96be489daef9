<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageGettingStarted" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="gettingStartedHide" Src="~/gettingStartedHide.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<uc:MasterPageTitleMainFrame ID="mTSW" runat="server">
<Content>
<asp:PlaceHolder ID="phContentGStarted" runat="server" />
<uc:gettingStartedHide ID="gettingStartedHide" runat="server" />
<gw:StyledButton ID="btnSkip" runat="server" Action="Event" OnClick="btnSkip_Click" />
<gw:StyledButton ID="btnContinue" runat="server" Action="Event" OnClick="btnContinue_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
