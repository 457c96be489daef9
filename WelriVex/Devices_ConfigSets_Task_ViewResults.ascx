<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ViewResults" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxRebootResults" runat="server" />
<asp:Repeater ID="testResults" runat="server" />
<gw:BoundBox ID="BoundBox1" runat="server" />
<asp:CheckBox ID="_ChkAllPrinter" runat="server" />
<asp:Repeater ID="_RptPrinterInfo" runat="server"><ItemTemplate>
<asp:Repeater ID="_FeatureRepeater" runat="server"><ItemTemplate>
<gw:StyledImage ID="_PrinterStatusImg" runat="server" />
<asp:Repeater ID="_SubFeatureRepeater" runat="server"><ItemTemplate>
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="SubFeatureHead" runat="server" />
<gw:BoundBox_Body runat="server">
<gw:StyledImage ID="_PrinterStatusImg" runat="server" />
<asp:Repeater ID="_RepDeviceProp" runat="server" />
<asp:GridView ID="_DevicePropGrid" runat="server" AutoGenerateColumns="false"><Columns>
<asp:TemplateField><ItemTemplate><gw:StyledLabel ID="_LblFeature" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><gw:StyledLabel ID="_LblSnmpError" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField><HeaderTemplate><gw:StyledLabel ID="_LblHeaderCurrent" runat="server" /></HeaderTemplate><ItemTemplate><gw:StyledLabel ID="_LblCurrent" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField><HeaderTemplate><gw:StyledLabel ID="_LblHeaderDesired" runat="server" /></HeaderTemplate><ItemTemplate><gw:StyledLabel ID="_LblDesired" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView>
</gw:BoundBox_Body>
</gw:BoundBox>
</ItemTemplate></asp:Repeater>
</ItemTemplate></asp:Repeater>
</ItemTemplate></asp:Repeater>
<gw:StyledLabel ID="StyledLabelNote" runat="server" />
