<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterContent.master" Inherits="Obrefen.CWW.Devices_Printers_copyToGroups" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<gw:StyledLabel ID="_LblHeader" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trWarning" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="ncWarnLit" runat="server" />
<gw:StyledLabel ID="slPageInfo" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trRemoveFromSrc" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:CheckBox ID="remove_checkbox" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tablerowDynamicMessage" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="labelDynamicMessage" runat="server" />
<asp:TextBox ID="txtGroupName" runat="server" />
<asp:CustomValidator ID="validGroupName" runat="server" />
<asp:RadioButton ID="radTopLevelGroup" runat="server" GroupName="parent" AutoPostBack="true" OnCheckedChanged="radTopLevelGroup_onclick" />
<asp:Table runat="server"><asp:TableRow ID="subGroupRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radSubgroupOf" runat="server" GroupName="parent" AutoPostBack="true" OnCheckedChanged="radSubgroupOf_onclick" />
<asp:ListBox ID="selAvailableGroups" runat="server" />
<asp:CustomValidator ID="validGroupCreate" runat="server" />
<uc:twoListBoxJS ID="dataFieldsControl" runat="server" />
<gw:StyledButton ID="tbtnFinish" runat="server" Action="Event" OnClick="tbtnFinish_Click" />
<gw:StyledButton ID="tbtnCancel" runat="server" Action="Event" OnClick="tbtnCancel_Click" />
<asp:CustomValidator ID="validFinishButton" runat="server" />
<gw:StyledButton ID="tbtnCreate" runat="server" Action="Event" OnClick="tbtnCreate_Click" />
</asp:Content>
