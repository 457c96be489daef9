<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_discovery_hops" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server">
  <gw:BoundBox_Head ID="boxHead" runat="server" />
  <gw:BoundBox_Body runat="server">
    <input type="radio" id="radLimit" runat="server" name="grpHops" />
    <gw:StyledLabel ID="label_LimitTitle" runat="server" />
    <input type="text" id="txtLimitValue" runat="server" />
    <input type="hidden" id="hidLimitValue" runat="server" />
    <gw:StyledLabel ID="label_LimitUnitsTitle" runat="server" />
    <asp:CustomValidator ID="validLimitValue" runat="server" OnServerValidate="ValidHops" />
    <input type="radio" id="radAll" runat="server" name="grpHops" />
    <gw:StyledLabel ID="label_AllTitle" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
