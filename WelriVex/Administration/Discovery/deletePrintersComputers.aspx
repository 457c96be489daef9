<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deletePrintersComputers" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="boxChooseDevice" runat="server">
  <gw:BoundBox_Body ID="boxChooseDeviceBody" runat="server">
    <asp:CheckBox ID="checkPrinters" runat="server" />
    <asp:CheckBox ID="checkComputers" runat="server" />
    <asp:CustomValidator ID="validateDeviceSelect" runat="server" OnServerValidate="validateDeviceSelect_Validate" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<asp:RadioButton ID="radioAll" runat="server" GroupName="clear" />
<asp:RadioButton ID="radioNotComm" runat="server" GroupName="clear" />
<asp:TextBox ID="clear_interval_textbox" runat="server" />
<asp:DropDownList ID="frequency_dropdown" runat="server" />
<asp:CustomValidator ID="invalidClearInterval" runat="server" OnServerValidate="invalidClearInterval_Validate" />
</Content>
</cww:MasterPageAdmin>
</html>
