<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryNew" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="hidName" runat="server" />
<asp:TextBox ID="txtName" runat="server" />
<asp:CustomValidator ID="validName" runat="server" />
<asp:Repeater ID="methodRepeater" runat="server"><ItemTemplate>
<cc1:GlobalRadioButton ID="radioButton" runat="server" GroupName="discType" AutoPostBack="true" OnCheckedChanged="radioButton_Click" Enabled='<%# DataBinder.Eval(Container.DataItem, "Enabled") %>' Checked='<%# DataBinder.Eval(Container.DataItem, "Selected") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
<%# DataBinder.Eval(Container.DataItem, "Description") %><br />
</ItemTemplate></asp:Repeater>
<asp:RadioButton ID="radioBlank" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="rowCopy" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radioCopy" runat="server" />
<asp:DropDownList ID="ddCopyMethods" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
