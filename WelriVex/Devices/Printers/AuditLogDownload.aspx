<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.AuditLogDownload" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>AuditLogDownload</title></head>
<body>
<form id="form1" runat="server">
<gw:StyledLabel ID="mLabelStartDate" runat="server" />
<gw:StyledLabel ID="mLabelDuration" runat="server" />
<gw:ProgressIndicator ID="progressIndicator" runat="server" />
<gw:StyledLabel ID="mLabelSucceded" runat="server" />
<gw:StyledLabel ID="mLabelFailtures" runat="server" />
<gw:StyledLabel ID="NotSupported" runat="server" />
<gw:StyledLabel ID="CurrentTotal" runat="server" />
<gw:StyledButton ID="btnStop" runat="server" Action="Event" OnClick="btnStop_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</form>
</body>
</html>
