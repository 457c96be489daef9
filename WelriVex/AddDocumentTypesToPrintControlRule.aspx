<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AddDocumentTypesToPrintControlRule" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>AddDocumentTypesToPrintControlRule</title></head>
<body>
<form id="form1" runat="server">
<uc:TableControl ID="documentTypesList" runat="server" Mode="DocumentTypes" />
<asp:CustomValidator ID="noneSelectedForAdd" runat="server" />
<gw:StyledButton ID="btnAdd" runat="server" Action="Event" />
</form>
</body>
</html>
