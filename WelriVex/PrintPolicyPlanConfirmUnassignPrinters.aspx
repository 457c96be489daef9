<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrintPolicyPlanConfirmUnassignPrinters" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="cww" TagName="PrintersPolicyPlan" Src="PrintersPolicyPlan.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server">
<asp:TableRow ID="PageErrorRow" runat="server" Visible="false"><asp:TableCell /></asp:TableRow>
<asp:TableRow ID="DeleteWarningRow" runat="server"><asp:TableCell><gw:StyledLabel ID="labelDeleteWarning" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="mPrintersPolicyPlanRow" runat="server"><asp:TableCell><cww:PrintersPolicyPlan ID="mPrintersPolicyPlan" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" Text="SDE_OK" OnClick="btnConfirm_Click" />
</Content>
</cww:MasterPageAdmin>
</html>
