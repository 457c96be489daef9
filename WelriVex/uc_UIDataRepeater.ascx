<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.uc_UIDataRepeater" %>
<asp:Table runat="server" ID="Table_UIDataRepeater">
  <asp:TableRow runat="server" ID="tr_ADRPreRepeaterMessages">
    <asp:TableCell runat="server">
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_ADRPreRepeaterMessage1">
    <asp:TableCell runat="server">
      <asp:Image ID="ADRPreRepeaterImageWarning" runat="server" />
      <asp:Literal ID="ADRPreRepeaterLiteralMessage1" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_ADRPreRepeaterMessage2SPACER">
    <asp:TableCell runat="server">
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_ADRPreRepeaterMessage2">
    <asp:TableCell runat="server">
      <asp:Literal ID="ADRPreRepeaterLiteralMessage2" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_ADRPreRepeaterMessage3SPACER">
    <asp:TableCell runat="server">
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_ADRPreRepeaterMessage3">
    <asp:TableCell runat="server">
      <asp:Literal ID="ADRPreRepeaterLiteralMessage3" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_ADRRepeater">
    <asp:TableCell runat="server">
      <asp:Table runat="server" ID="SubTable_uc_UIDataRepeater2">
        <asp:TableRow runat="server">
          <asp:TableCell runat="server">
            <asp:Literal ID="ADRLiteralColHeader1" runat="server" />
            <asp:Literal ID="ADRLiteralColHeader2" runat="server" />
            <asp:Literal ID="ADRLiteralColHeader3" runat="server" /><br />
            <asp:Repeater ID="ADRPrinterRepeater" runat="server"><ItemTemplate>
              <%# DataBinder.Eval(Container.DataItem, "sysName") %> <%# DataBinder.Eval(Container.DataItem, "Model") %> <%# DataBinder.Eval(Container.DataItem, "SerNum") %><br />
            </ItemTemplate></asp:Repeater>
          </asp:TableCell>
        </asp:TableRow>
        <asp:TableRow runat="server" ID="tr_ADRPostRepeaterMessage">
          <asp:TableCell runat="server">
            <asp:Table runat="server" ID="Table1">
              <asp:TableRow runat="server" ID="tr_ADRPostRepeaterMessage1">
                <asp:TableCell runat="server">
                  <asp:Image ID="ADRPostRepeaterImageWarning" runat="server" />
                  <asp:Literal ID="ADRPostRepeaterLiteralMessage1" runat="server" />
                </asp:TableCell>
              </asp:TableRow>
            </asp:Table>
          </asp:TableCell>
        </asp:TableRow>
      </asp:Table>
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
