<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_offbox_validation" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<div id="OffBox" runat="server"></div>
<asp:Table runat="server" ID="MainContent">
</asp:Table>
<gw:BoundBox runat="server" ID="BoundBox1">
  <gw:BoundBox_Head ID="MainBoundBox" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:Table runat="server" ID="Table1">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="chkValidationServer" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="rowServer">
        <asp:TableCell runat="server">
        </asp:TableCell>
        <asp:TableCell runat="server" ID="TableCell1">
          <asp:Table runat="server" ID="Table3">
            <asp:TableRow runat="server" ID="trlValidate">
              <asp:TableCell runat="server">
                <asp:Image ID="imgValidate" runat="server" />
                <gw:StyledLabel ID="lblValidatetoServer" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="TableRow1">
              <asp:TableCell runat="server">
                <asp:CheckBox ID="chkValidateServer" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
            <asp:TableRow runat="server" ID="rowDNS">
              <asp:TableCell runat="server">
                <asp:Table runat="server" ID="tblInner">
                  <asp:TableRow runat="server" ID="TableRow2">
                    <asp:TableCell runat="server">
                      <asp:RadioButton ID="rbtnDNSName" runat="server" GroupName="grpAddress" />
                      <gw:StyledLabel ID="lblDnsName" runat="server" />
                    </asp:TableCell>
                  </asp:TableRow>
                  <asp:TableRow runat="server" ID="rowIPAddr">
                    <asp:TableCell runat="server">
                      <asp:Table runat="server" ID="Table2">
                        <asp:TableRow runat="server" ID="TableRow11">
                          <asp:TableCell runat="server">
                            <asp:RadioButton ID="rbtnIPAddress" runat="server" GroupName="grpAddress" />
                            <gw:StyledLabel ID="lblIpAddr" runat="server" />
                            <asp:CheckBox ID="chkPolicy" runat="server" />
                          </asp:TableCell>
                        </asp:TableRow>
                        <asp:TableRow runat="server" ID="rowPolicy">
                          <asp:TableCell runat="server">
                          </asp:TableCell>
                          <asp:TableCell runat="server" ID="TableCell2">
                            <asp:Table runat="server" ID="Table4">
                              <asp:TableRow runat="server" ID="TableRow5">
                                <asp:TableCell runat="server">
                                  <asp:RadioButton ID="rbtnGrantAccess" runat="server" GroupName="grpAccess" />
                                </asp:TableCell>
                              </asp:TableRow>
                              <asp:TableRow runat="server" ID="TableRow4">
                                <asp:TableCell runat="server">
                                </asp:TableCell>
                              </asp:TableRow>
                              <asp:TableRow runat="server" ID="TableRow6">
                                <asp:TableCell runat="server">
                                  <asp:RadioButton ID="rbtnBlockAccess" runat="server" GroupName="grpAccess" />
                                </asp:TableCell>
                              </asp:TableRow>
                              <asp:TableRow runat="server" ID="TableRow8">
                                <asp:TableCell runat="server">
                                </asp:TableCell>
                              </asp:TableRow>
                            </asp:Table>
                          </asp:TableCell>
                        </asp:TableRow>
                      </asp:Table>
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
