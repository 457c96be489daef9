<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.dateRange" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Body runat="server">
<asp:DropDownList ID="startDay" runat="server" />
<asp:DropDownList ID="startMonth" runat="server" />
<asp:DropDownList ID="startYear" runat="server" />
<asp:CustomValidator ID="invalidStartDate" runat="server" OnServerValidate="isValidStartDate" />
<asp:DropDownList ID="endDay" runat="server" />
<asp:DropDownList ID="endMonth" runat="server" />
<asp:DropDownList ID="endYear" runat="server" />
<asp:CustomValidator ID="invalidEndDate" runat="server" OnServerValidate="isValidEndDate" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footMain" runat="server" Visible="false">
<gw:BoundBox_Foot_Note ID="noteOne" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
