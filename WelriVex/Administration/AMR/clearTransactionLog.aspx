<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.clearTransactionLog" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>clearTransactionLog</title></head>
<body>
<form id="form1" runat="server">
<asp:RadioButton ID="radNonMeterRange" runat="server" />
<asp:TextBox ID="txtNonMeterRangeQuantity" runat="server" />
<asp:CustomValidator ID="validNonMeterRangeQuantity" runat="server" />
<asp:DropDownList ID="dropNonMeterRangeUnit" runat="server" />
<asp:RadioButton ID="radAllTransactionRange" runat="server" />
<asp:TextBox ID="txtAllTransactionRangeQuantity" runat="server" />
<asp:CustomValidator ID="validAllTransactionRangeQuantity" runat="server" />
<asp:DropDownList ID="dropAllTransactionRangeUnit" runat="server" />
<asp:RadioButton ID="radAllNonMeter" runat="server" />
<asp:RadioButton ID="radAllTransactions" runat="server" />
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</form>
</body>
</html>
