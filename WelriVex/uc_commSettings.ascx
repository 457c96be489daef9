<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_commSettings" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="boxMain">
  <gw:BoundBox_Body runat="server">
    <asp:Table runat="server">
      <asp:TableRow runat="server" ID="tr_radUseParent">
        <asp:TableCell runat="server">
          <asp:RadioButton ID="radUseParent" runat="server" GroupName="grpComm" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trGroup1">
        <asp:TableCell runat="server">
          <asp:RadioButton ID="radioSysDefault" runat="server" GroupName="grpComm" />
          <gw:StyledLabel ID="label_SysDefaultNumber" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trGroup2">
        <asp:TableCell runat="server">
          <gw:StyledLabel ID="litSysTimeout" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trGroup3">
        <asp:TableCell runat="server">
          <gw:StyledLabel ID="litSysRetries" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trGroup4">
        <asp:TableCell runat="server">
          <asp:RadioButton ID="radioSpecific" runat="server" GroupName="grpComm" />
        </asp:TableCell>
        <asp:TableCell runat="server" ID="cellGroup1">
        </asp:TableCell>
        <asp:TableCell runat="server" ID="cellSysTimeout">
          <asp:DropDownList ID="timeout_dropdown" runat="server" />
        </asp:TableCell>
        <asp:TableCell runat="server" ID="cellGroup2">
        </asp:TableCell>
        <asp:TableCell runat="server" ID="cellSysRetries">
          <asp:DropDownList ID="retries_dropdown" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server" ID="commSettingsFoot">
    <gw:BoundBox_Foot_Note ID="note1" runat="server" />
    <gw:BoundBox_Foot_Note ID="note2" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
