<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AddPrintersToPrintPolicyPlan" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>AddPrintersToPrintPolicyPlan</title></head>
<body>
<form id="form1" runat="server">
<asp:DropDownList ID="printerGroupList" runat="server" />
<uc:TableControl ID="printerList" runat="server" Mode="Printers" />
<asp:CustomValidator ID="noneSelectedForAdd" runat="server" />
<gw:StyledButton ID="btnAdd" runat="server" Action="Event" />
</form>
</body>
</html>
