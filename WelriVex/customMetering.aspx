<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.customMetering" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>customMetering</title></head>
<body>
<form id="form1" runat="server">
<asp:CheckBox ID="ckEnableAssembly" runat="server" />
<asp:CustomValidator ID="ckEnableAssemblyValidator" runat="server" />
<gw:StyledLabel ID="lblCurrentAssembly" runat="server" />
<asp:FileUpload ID="importFile" runat="server" />
<asp:CustomValidator ID="importFileValidator" runat="server" />
<gw:StyledButton ID="btnApply" runat="server" Action="Event" OnClick="btnApply_Click" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</form>
</body>
</html>
