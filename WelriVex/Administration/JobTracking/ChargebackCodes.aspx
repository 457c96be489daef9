<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ChargebackCodes" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>ChargebackCodes</title></head>
<body>
<form id="form1" runat="server">
<asp:Table ID="actionsTable" runat="server" />
<asp:CustomValidator ID="actDeleteCCValidator" runat="server" />
<gw:ActionBox ID="usersActionBox" runat="server">
<gw:ActionBox_Head ID="ActionBox_Head1" runat="server" />
<gw:ActionBox_Body ID="ActionBox_Body1" runat="server">
<gw:ActionBox_Body_Column ID="ActionBox_Body_Column1" runat="server">
<gw:ActionBox_Action ID="actDeleteAll" runat="server" />
</gw:ActionBox_Body_Column>
</gw:ActionBox_Body>
</gw:ActionBox>
<asp:CustomValidator ID="actDeleteallCCValidator" runat="server" />
<uc:TableControl ID="chargebackCodesTable" runat="server" Mode="ChargebackCodes" />
</form>
</body>
</html>
