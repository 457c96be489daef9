<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Controls_AjaxDateRangeCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:DropDownList ID="_DdStartDay" runat="server" />
<asp:DropDownList ID="_DdStartMonth" runat="server" />
<asp:DropDownList ID="_DdStartYear" runat="server" />
<asp:CustomValidator ID="_ValStartDate" runat="server" />
<asp:DropDownList ID="_DdEndDay" runat="server" />
<asp:DropDownList ID="_DdEndMonth" runat="server" />
<asp:DropDownList ID="_DdEndYear" runat="server" />
<asp:CustomValidator ID="_ValEndDate" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footMain" runat="server">
<gw:BoundBox_Foot_Note ID="noteOne" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
