<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Group_GroupMembershipCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Repeater ID="groupMemberRepeater" runat="server"><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "groupNameHtml") %> <%# DataBinder.Eval(Container.DataItem, "staticMember") %><br /></ItemTemplate></asp:Repeater>
</gw:BoundBox_Body>
</gw:BoundBox>
