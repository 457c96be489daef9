<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageTitleMainFrameCS" %>
<%@ Register TagPrefix="uc" TagName="MasterPageMainFrameNoPadding" Src="~/MasterPageMainFrameNoPadding.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<uc:MasterPageMainFrameNoPadding ID="mFr" runat="server">
<Content>
<gw:StyledLabel ID="styledlabelTitle" runat="server" />
<asp:PlaceHolder ID="phContentTitle" runat="server" />
<asp:ValidationSummary ID="Validationsummary1" runat="server" />
<asp:PlaceHolder ID="phBodyContent" runat="server" />
</Content>
</uc:MasterPageMainFrameNoPadding>
