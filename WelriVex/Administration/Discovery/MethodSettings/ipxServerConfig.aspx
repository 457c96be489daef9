<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ipxServerConfig" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterDiscoveryEdit ID="MasterDiscoveryEdit" runat="server">
<Content>
<input type="hidden" id="hidSpecifyServer" runat="server" />
<input type="hidden" id="hidSelCurrentIPXServersTexts" runat="server" />
<input type="hidden" id="hidSelCurrentIPXServersValues" runat="server" />
<gw:BoundBox ID="Boundbox1" runat="server">
<gw:BoundBox_Body ID="Boundbox_body1" runat="server">
<input type="radio" id="radSpecifyServer" runat="server" />
<input type="text" id="txtSpecifyServer" runat="server" />
<select id="selAvailServers" runat="server"></select>
<asp:Literal ID="choose_literal" runat="server" />
<select id="selCurrentIPXServers" runat="server"></select>
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="note2_literal" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
</Content>
</uc:MasterDiscoveryEdit>
</html>
