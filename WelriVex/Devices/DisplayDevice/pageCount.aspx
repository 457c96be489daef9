<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.pageCount" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="dateRange" Src="~/dateRange.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>pageCount</title></head>
<body>
<form id="form1" runat="server">
<uc:dateRange ID="dateRange1" runat="server" />
<uc:TableControl ID="tableControlPMH" runat="server" />
<asp:Label ID="labelPageCountHistNote" runat="server" />
<gw:StyledButton ID="btnRefresh" runat="server" Action="Event" OnClick="btnRefresh_Click" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
</form>
</body>
</html>
