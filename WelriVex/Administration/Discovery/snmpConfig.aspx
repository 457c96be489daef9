<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.snmpConfig" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Table ID="Table1" runat="server">
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <asp:TextBox ID="new_name_textbox" runat="server" />
    <asp:CustomValidator ID="duplicateName" runat="server" />
    <gw:StyledButton ID="add_button" runat="server" Action="Event" Text="SDE_ADD" CausesValidation="false" CommandName="getSNMP" OnCommand="add_button_click" />
    <asp:ListBox ID="names_listbox" runat="server" SelectionMode="Multiple" />
    <asp:CustomValidator ID="emptyNames" runat="server" OnServerValidate="ValidGetNames" />
    <gw:StyledButton ID="delete_button" runat="server" Action="Event" Text="SDE_DELETE" CausesValidation="false" CommandName="getSNMP" OnCommand="delete_button_click" />
    <gw:StyledButton ID="delete_all_button" runat="server" Action="Event" Text="SDE_DELETE_ALL" CausesValidation="false" CommandName="getSNMP" OnCommand="delete_all_button_click" />
  </asp:TableCell></asp:TableRow>
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <asp:TextBox ID="txtSetSNMPName" runat="server" />
    <asp:CustomValidator ID="duplicateSetName" runat="server" />
    <gw:StyledButton ID="btnAddSetName" runat="server" Action="Event" Text="SDE_ADD" CausesValidation="false" CommandName="setSNMP" OnCommand="add_button_click" />
    <asp:ListBox ID="lstSetNames" runat="server" SelectionMode="Multiple" />
    <asp:CustomValidator ID="emptySetSNMPNames" runat="server" OnServerValidate="ValidSetNames" />
    <gw:StyledButton ID="btnDeleteSetName" runat="server" Action="Event" Text="SDE_DELETE" CausesValidation="false" CommandName="setSNMP" OnCommand="delete_button_click" />
    <gw:StyledButton ID="btnDeleteAllSetNames" runat="server" Action="Event" Text="SDE_DELETE_ALL" CausesValidation="false" CommandName="setSNMP" OnCommand="delete_all_button_click" />
  </asp:TableCell></asp:TableRow>
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <asp:TextBox ID="txtRouterName" runat="server" />
    <asp:CustomValidator ID="duplicateRouterName" runat="server" />
    <gw:StyledButton ID="btnAddRouterName" runat="server" Action="Event" Text="SDE_ADD" CausesValidation="false" CommandName="router" OnCommand="add_button_click" />
    <asp:ListBox ID="lstRouterNames" runat="server" SelectionMode="Multiple" />
    <asp:CustomValidator ID="emptyRouterNames" runat="server" OnServerValidate="ValidRouterNames" />
    <gw:StyledButton ID="btnDeleteRouterName" runat="server" Action="Event" Text="SDE_DELETE" CausesValidation="false" CommandName="router" OnCommand="delete_button_click" />
    <gw:StyledButton ID="btnDeleteAllRouterNames" runat="server" Action="Event" Text="SDE_DELETE_ALL" CausesValidation="false" CommandName="router" OnCommand="delete_all_button_click" />
  </asp:TableCell></asp:TableRow>
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <asp:TextBox ID="txtServerCommName" runat="server" />
    <asp:TextBox ID="txtServerPort" runat="server" />
    <asp:CustomValidator ID="validServerPort" runat="server" OnServerValidate="ValidTrapPort" />
  </asp:TableCell></asp:TableRow>
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <asp:RadioButton ID="radDoNotRegister" runat="server" GroupName="grpRegister" AutoPostBack="true" OnCheckedChanged="switchCheckBoxes" />
    <asp:RadioButton ID="radRegisterAll" runat="server" GroupName="grpRegister" AutoPostBack="true" OnCheckedChanged="switchCheckBoxes" />
    <asp:RadioButton ID="radRegisterSelected" runat="server" GroupName="grpRegister" AutoPostBack="true" OnCheckedChanged="switchCheckBoxes" />
    <asp:CustomValidator ID="validSelected" runat="server" OnServerValidate="ValidManufacturerSelection" />
  </asp:TableCell></asp:TableRow>
  <asp:TableRow runat="server">
    <asp:TableCell ID="tdObrefen" runat="server"><asp:CheckBox ID="chkObrefen" runat="server" /></asp:TableCell>
    <asp:TableCell ID="tdDell" runat="server"><asp:CheckBox ID="chkDell" runat="server" /></asp:TableCell>
    <asp:TableCell ID="tdEFI" runat="server"><asp:CheckBox ID="chkEFI" runat="server" /></asp:TableCell>
    <asp:TableCell ID="tdHP" runat="server"><asp:CheckBox ID="chkHP" runat="server" /></asp:TableCell>
    <asp:TableCell ID="tdBrivotix" runat="server"><asp:CheckBox ID="chkBrivotix" runat="server" /></asp:TableCell>
    <asp:TableCell ID="tdRicoh" runat="server"><asp:CheckBox ID="chkRicoh" runat="server" /></asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <asp:RadioButton ID="rad_IntelligentTrapReception_Collect" runat="server" GroupName="grpTrap" />
    <asp:RadioButton ID="rad_IntelligentTrapReception_Immediately" runat="server" GroupName="grpTrap" />
  </asp:TableCell></asp:TableRow>
</asp:Table>
<gw:StyledLabel ID="noteDefCommunityName" runat="server" />
<gw:ButtonContainer runat="server">
  <gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="btnSave_Click" />
  <gw:StyledButton ID="apply_button_sn" runat="server" Action="Event" Text="SDE_APPLY" OnClick="apply_button_sn_Click" />
  <gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageAdmin>
</html>
