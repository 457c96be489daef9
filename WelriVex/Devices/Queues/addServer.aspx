<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.addServer" %>
<%@ Register TagPrefix="uc" TagName="addServerBox" Src="~/addServerBox.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>addServer</title></head>
<body>
<form id="form1" runat="server">
<uc:addServerBox ID="addServerBox" runat="server" />
<input type="submit" id="submitButton" runat="server" />
<input type="hidden" id="taskResults" runat="server" />
<input type="hidden" id="taskId" runat="server" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
</form>
</body>
</html>
