<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportsLeftMenu" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:LeftNavPanel ID="pnlMenu" runat="server">
<gw:LeftNavPanel_Body runat="server">
<gw:LeftNavPanel_Item ID="contents_link" runat="server" />
<gw:LeftNavPanel_Item ID="graphicalReports_link" runat="server">
<gw:LeftNavPanel_SubItem ID="color_function_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="color_usage_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="function_usage_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="image_sent_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="large_impression_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="two_sided_usage_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="manufacturer_faults_count_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="manufacturer_count_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="model_count_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="printer_status_count_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="printer_type_count_link" runat="server" />
<gw:LeftNavPanel_SubItem ID="summary_condition_count_link" runat="server" />
</gw:LeftNavPanel_Item>
<gw:LeftNavPanel_Item ID="standardreports_link" runat="server" />
<gw:LeftNavPanel_Item ID="named_link" runat="server" />
</gw:LeftNavPanel_Body>
</gw:LeftNavPanel>
