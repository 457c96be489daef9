<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_PrinterExpressionsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledButton ID="ActionButton" runat="server" Action="Event">
<gw:StyledButton_Menu ID="StyledButton_Menu1" runat="server">
<gw:StyledButton_MenuItem ID="_BtnTest" runat="server" />
</gw:StyledButton_Menu>
</gw:StyledButton>
<asp:CustomValidator ID="validCfgFiltSave" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trConfigExpressions" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:BoundBox ID="boxConfigExpressions" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server">
<gw:StyledButton ID="_BtnNewClick" runat="server" Action="Event" />
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Table runat="server"><asp:TableRow ID="trNoExpressions" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trExpRepeater" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="tdMoveDownHeader" runat="server" /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="tdMoveUpHeader" runat="server" /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="tdLeftParenHeader" runat="server" /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="tdRightParenHeader" runat="server" /></asp:TableRow></asp:Table>
<asp:Repeater ID="ExpressionRepeaterXDM" runat="server" OnItemCommand="ExpressionRepeater_ItemCommand"><ItemTemplate>
<gw:StyledLabel ID="rowID" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "gf_rowID") %>' />
<asp:DropDownList ID="lstANDorOROperator" runat="server" />
<asp:DropDownList ID="lstLeftParens" runat="server" />
<%# DataBinder.Eval(Container.DataItem, "gf_value") %>
<asp:DropDownList ID="lstRightParens" runat="server" />
<gw:StyledButton ID="btnEdit" runat="server" Action="Event" Text="SDE_EDIT" CommandName="edit" />
<gw:StyledButton ID="btnDelete" runat="server" Action="Event" Text="SDE_DELETE" CommandName="delete" />
<gw:StyledButton ID="btnMoveUp" runat="server" Action="Event" Text="SDE_MOVE_UP" CommandName="moveUp" />
<gw:StyledButton ID="btnMoveDown" runat="server" Action="Event" Text="SDE_MOVE_DOWN" CommandName="moveDown" />
</ItemTemplate></asp:Repeater>
<asp:Repeater ID="ExpressionRepeaterCWW" runat="server" OnItemCommand="ExpressionRepeater_ItemCommand"><ItemTemplate>
<gw:StyledLabel ID="rowID" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "gf_rowID") %>' />
<asp:DropDownList ID="lstANDorOROperator" runat="server" />
<asp:DropDownList ID="lstLeftParens" runat="server" />
<%# DataBinder.Eval(Container.DataItem, "gf_value") %>
<asp:DropDownList ID="lstRightParens" runat="server" />
<gw:StyledButton ID="btnEdit" runat="server" Action="Event" Text="SDE_EDIT" CommandName="edit" />
<gw:StyledButton ID="btnDelete" runat="server" Action="Event" Text="SDE_DELETE" CommandName="delete" />
<gw:StyledButton ID="btnMoveUp" runat="server" Action="Event" Text="SDE_MOVE_UP" CommandName="moveUp" />
<gw:StyledButton ID="btnMoveDown" runat="server" Action="Event" Text="SDE_MOVE_DOWN" CommandName="moveDown" />
</ItemTemplate></asp:Repeater>
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footConfigExpressions" runat="server" />
</gw:BoundBox>
