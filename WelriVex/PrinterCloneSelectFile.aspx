<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrinterCloneSelectFile" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>PrinterCloneSelectFile</title></head>
<body>
<form id="form1" runat="server">
<asp:CustomValidator ID="noSelection" runat="server" />
<uc:TableControl ID="clonePrintersFileList" runat="server" Mode="ClonePrintersFiles" />
<gw:StyledButton ID="btnContinue" runat="server" Action="Event" OnClick="btnContinue_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</form>
</body>
</html>
