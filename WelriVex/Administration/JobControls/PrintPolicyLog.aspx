<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrintPolicyLog" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<!DOCTYPE html>
<html>
<head><title>PrintPolicyLog</title></head>
<body>
<form id="form1" runat="server">
<uc:TableControl ID="tableControlPrintPolicyLog" runat="server" Mode="PrintPolicyLog" />
</form>
</body>
</html>
