<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Administration_UserMngt_Controls_UserIdentityCtrl" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<cc1:LabeledCheckBox ID="_ChkEnabled" runat="server" />
<cc1:LabeledTextBox ID="_TxtFirstName" runat="server" />
<asp:Panel ID="_PnlFirstName" runat="server" />
<cc1:LabeledTextBox ID="_TxtLastName" runat="server" />
<asp:Panel ID="_PnlLastName" runat="server" />
<cc1:LabeledTextBox ID="_TxtNetworkUserName" runat="server" />
<asp:Panel ID="_PnlNetworkUserName" runat="server" />
<cc1:LabeledTextBox ID="_TxtAccountingUserName" runat="server" />
<asp:Panel ID="_PnlAccountingUsername" runat="server" />
<cc1:LabeledTextBox ID="_TxtEmail" runat="server" />
<asp:Panel ID="_PnlEmail" runat="server" />
<table><tr id="_DateCreatedRow" runat="server"><td></td></tr></table>
<cc1:LabeledTextBox ID="_LblDateCreated" runat="server" />
<cc1:LabeledTextBox ID="_LblDateLastEdit" runat="server" />
<cc1:LabeledTextBox ID="_LblLastEditBy" runat="server" />
