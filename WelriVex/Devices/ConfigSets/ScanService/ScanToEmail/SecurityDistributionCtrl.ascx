<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToEmail_SecurityDistributionCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DomainFilter" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DomainListGroup" runat="server" ControlType="CustomControl" />
<asp:Table ID="DomainListTable4" runat="server">
</asp:Table>
<gw:StyledLabel ID="newDomainLabel" runat="server" />
<gw:StyledLabel ID="domainListLabel" runat="server" />
<cc:CWWTextBox ID="_NewDomain" runat="server" />
<gw:StyledButton ID="imageButtonAvailableAdd" runat="server" Action="JavaScript" JavaScript="btnAdd_OnClick()" />
<gw:StyledButton ID="imageButtonAvailableDelete" runat="server" Action="JavaScript" JavaScript="btnDelete_OnClick()" />
<gw:StyledButton ID="imageButtonAvailableDeleteAll" runat="server" Action="JavaScript" JavaScript="btnDeleteAll_OnClick()" />
<asp:ListBox ID="_DomainList" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_PreventManualEntry" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<cc:ConfigSetItemCtrl ID="_EmailFiltering" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
</gw:BoundBox_Body>
</gw:BoundBox>
