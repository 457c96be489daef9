<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrinterCloneAddDelete" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>PrinterCloneAddDelete</title></head>
<body>
<form id="form1" runat="server">
<uc:uc_actions_generic ID="addDeleteCloneActions" runat="server" />
<uc:TableControl ID="clonePrintersFileList" runat="server" Mode="ClonePrintersFiles" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
</form>
</body>
</html>
