<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanTemplate_TemplateLocationCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="TemplateLocationBoundBox" runat="server">
</gw:BoundBox>
<input type="radio" id="radioTemplateLocationLocal" runat="server" />
<asp:Table runat="server">
<asp:TableRow runat="server"><asp:TableCell ID="TableCell2" runat="server">
<input type="radio" id="radioTemplateLocationRemote" runat="server" />
<input type="checkbox" id="_ChkWriteToDevice" runat="server" />
<gw:StyledLabel ID="stylbl_stored2" runat="server" />
</asp:TableCell></asp:TableRow>
</asp:Table>
