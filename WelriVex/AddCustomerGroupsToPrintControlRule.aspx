<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AddCustomerGroupsToPrintControlRule" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>AddCustomerGroupsToPrintControlRule</title></head>
<body>
<form id="form1" runat="server">
<uc:TableControl ID="customerGroupsList" runat="server" Mode="CustomerGroups" />
<asp:CustomValidator ID="noneSelectedForAdd" runat="server" />
<gw:StyledButton ID="btnAdd" runat="server" Action="Event" />
</form>
</body>
</html>
