<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Controls_uc_validation_options_view" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="BoundBox1">
  <gw:BoundBox_Head ID="MainBoundBox" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:Table runat="server" ID="Table2">
      <asp:TableRow runat="server" ID="TableRow1">
        <asp:TableCell runat="server">
          <asp:Table runat="server" ID="Table1">
            <asp:TableRow runat="server" ID="trValdiationMode">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="lblValidationModeValue" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trVAlidattionScope">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="lblValidateWalupUsers" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trOffbox">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trOffboxValidation">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trValidationServer">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="lblValidationServer" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trDns">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="lblDns" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trTemp1">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trCommunication">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="lblCommunicationFailurePolicy" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="trOnBox">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow4">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="lblDeployMode" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow5">
              <asp:TableCell runat="server">
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow6">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="lblDeploymentModeValue" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow7">
              <asp:TableCell runat="server">
                <gw:StyledLabel ID="lblLastDeployDate" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow8">
              <asp:TableCell runat="server">
                <asp:Image ID="imgUserLastDeployAttempt" runat="server" />
                <gw:StyledLabel ID="lblLastDeploymentAttempt" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
