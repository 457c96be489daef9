<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrintersPolicyPlan" %>
<table>
<tr><td><asp:RadioButton ID="mDefaultPlan" runat="server" GroupName="plan" /></td></tr>
<tr><td><asp:RadioButton ID="mNoPlan" runat="server" GroupName="plan" /></td></tr>
<tr><td><asp:RadioButton ID="mSpesifiedPlan" runat="server" GroupName="plan" /></td>
<td id="mDropdownCell" runat="server"><asp:DropDownList ID="mPolicyDropdown" runat="server" />
<asp:CustomValidator ID="mPolicyDropdownValidator" runat="server" /></td></tr>
</table>
