<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Controls_uc_validation_options" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="uc_offbox_validation" Src="~/uc_offbox_validation.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_onbox_validation" Src="~/uc_onbox_validation.ascx" %>
<asp:Table runat="server" ID="MainContent">
</asp:Table>
<gw:BoundBox runat="server" ID="BoundBox1">
  <gw:BoundBox_Head ID="MainBoundBox" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:Table runat="server" ID="Table1">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="chkValidationMode" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="rowMode">
        <asp:TableCell runat="server">
        </asp:TableCell>
        <asp:TableCell runat="server" ID="TableCell1">
          <asp:Table runat="server" ID="Table2">
            <asp:TableRow runat="server" ID="trOffBoxValidation">
              <asp:TableCell runat="server">
                <input type="radio" id="radOffBoxValWhenSuported" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trOffboxSupported">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trOffboxRad">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="rbtnOffBox" runat="server" GroupName="grpBox" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow2">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow3">
              <asp:TableCell runat="server">
                <asp:RadioButton ID="rbtnOnBox" runat="server" GroupName="grpBox" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow4">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="chkValidationScope" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="rowScope">
              <asp:TableCell runat="server">
              </asp:TableCell>
              <asp:TableCell runat="server" ID="TableCell2">
                <asp:Table runat="server" ID="Table3">
                  <asp:TableRow runat="server" ID="trWalkUpUsersOnly">
                    <asp:TableCell runat="server">
                      <input type="radio" id="rbtnWalkUpUsersOnly" runat="server" name="grpScope" />
                    </asp:TableCell>
                  </asp:TableRow>
                  <asp:TableRow runat="server" ID="trPrintJobAndWalkUpUsers">
                    <asp:TableCell runat="server">
                      <input type="radio" id="rbtnPrintJobAndWalkUpUsers" runat="server" name="grpScope" />
                    </asp:TableCell>
                  </asp:TableRow>
                </asp:Table>
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server" ID="Notes">
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note2" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
<uc:uc_offbox_validation ID="uc_offbox_validation1" runat="server" />
<uc:uc_onbox_validation ID="uc_on_validation1" runat="server" />
