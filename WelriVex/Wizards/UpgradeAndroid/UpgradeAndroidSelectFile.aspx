<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.UpgradeAndroidSelectFile" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>UpgradeAndroidSelectFile</title></head>
<body>
<form id="form1" runat="server">
<asp:CustomValidator ID="noSelection" runat="server" />
<uc:TableControl ID="androidFileList" runat="server" Mode="AndroidSoftwareUpgradeFiles" />
<gw:StyledButton ID="btnAddDelete" runat="server" Action="Event" OnClick="btnAddDelete_Click" />
<gw:StyledButton ID="btnContinue" runat="server" Action="Event" OnClick="btnContinue_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</form>
</body>
</html>
