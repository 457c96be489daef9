<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrintPolicyPlanConfirmDelete" %>
<%@ Register TagPrefix="uc" TagName="PrintersPolicyPlan" Src="~/PrintersPolicyPlan.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>PrintPolicyPlanConfirmDelete</title></head>
<body>
<form id="form1" runat="server">
<asp:Table runat="server"><asp:TableRow ID="PageErrorRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="DeleteWarningRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="labelDeleteWarning" runat="server" />
<div id="mDivDeleteWarningPrinters" runat="server"></div>
<gw:StyledLabel ID="mLabelDeleteWarningPrinters" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="DeleteWarningRowDirect" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="mLabelDeleteWarningDirectPrinters" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="DeleteWarningRowNetworkColor" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="mLabelDeleteWarningNetworkColor" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="DeleteWarningRowNetworkMonochrome" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="mLabelDeleteWarningNetworkMonochrome" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="DeleteWarningRowProductionCenter" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="mLabelDeleteWarningProductionCenter" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="mPrintersPolicyPlanRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<uc:PrintersPolicyPlan ID="mPrintersPolicyPlan" runat="server" />
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" OnClick="btnConfirm_Click" />
</form>
</body>
</html>
