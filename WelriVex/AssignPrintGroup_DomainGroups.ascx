<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrinterGroupDomain" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Head ID="headMain" runat="server" />
<gw:BoundBox_Body ID="BodyMain" runat="server">
<uc:TableControl ID="mDatagridDomainGroups" runat="server" Mode="DomainGroups" />
</gw:BoundBox_Body>
</gw:BoundBox>
