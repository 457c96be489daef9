<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.userAddChargebackCodesToUser" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>userAddChargebackCodesToUser</title></head>
<body>
<form id="form1" runat="server">
<uc:TableControl ID="chargebackList" runat="server" Mode="ChargebackCodes" />
<gw:StyledButton ID="btnAdd" runat="server" Action="Event" />
<asp:CustomValidator ID="btnAddValidator" runat="server" />
</form>
</body>
</html>
