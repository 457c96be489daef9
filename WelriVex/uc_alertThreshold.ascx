<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_alertThreshold" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="uc_timespan" Src="~/uc_timespan.ascx" %>
<gw:BoundBox runat="server" ID="boundBox">
  <gw:BoundBox_Body runat="server">
    <uc:uc_timespan ID="uc_timespan1" runat="server" />
    <uc:uc_timespan ID="uc_timespanTrailingEdge" runat="server" />
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server">
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note2" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
