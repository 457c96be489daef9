<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ipxAddressConfig" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterDiscoveryEdit ID="MasterDiscoveryEdit" runat="server">
<Content>
<input type="hidden" id="hidSingleNetwork" runat="server" />
<input type="hidden" id="hidSingleAddress" runat="server" />
<input type="hidden" id="hidSpecifyNetwork" runat="server" />
<input type="hidden" id="hidSelCurrentIPXAddressesTexts" runat="server" />
<input type="hidden" id="hidSelCurrentIPXAddressesValues" runat="server" />
<gw:BoundBox ID="Boundbox1" runat="server">
<gw:BoundBox_Body ID="Boundbox_body1" runat="server">
<input type="radio" id="radSingleNetwork" runat="server" />
<input type="text" id="txtSingleNetwork" runat="server" />
<input type="text" id="txtSingleAddress" runat="server" />
<input type="radio" id="radSpecifyNetwork" runat="server" />
<input type="text" id="txtSpecifyNetwork" runat="server" />
<input type="radio" id="radChooseNetworks" runat="server" />
<select id="selChooseNetworks" runat="server"></select>
<asp:Literal ID="choose_literal" runat="server" />
<select id="selCurrentIPXAddresses" runat="server"></select>
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="note2_literal" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
</Content>
</uc:MasterDiscoveryEdit>
</html>
