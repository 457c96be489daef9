<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.transactionLog" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>transactionLog</title></head>
<body>
<form id="form1" runat="server">
<uc:TableControl ID="tcAMRTrxLog" runat="server" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
</form>
</body>
</html>
