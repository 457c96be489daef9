<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.adminConfig" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>adminConfig</title></head>
<body>
<form id="form1" runat="server">
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<asp:TextBox ID="site_name_text" runat="server" />
<asp:TextBox ID="txtCompanyName" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footAssetManager" runat="server" />
</gw:BoundBox>
<asp:TextBox ID="admin_name_text" runat="server" />
<asp:TextBox ID="admin_email_text" runat="server" />
<asp:CustomValidator ID="validEmail" runat="server" OnServerValidate="validateEmail" />
<asp:TextBox ID="admin_phone_text" runat="server" />
<asp:TextBox ID="admin_url_text" runat="server" />
<asp:CustomValidator ID="validUrl" runat="server" OnServerValidate="validateUrl" />
<asp:TextBox ID="admin_location_text" runat="server" />
<asp:TextBox ID="admin_comment_text" runat="server" />
<asp:CustomValidator ID="commentTooLong" runat="server" />
<gw:StyledButton ID="save_button" runat="server" Action="Event" OnClick="save_button_Click" />
<gw:StyledButton ID="apply_button" runat="server" Action="Event" OnClick="apply_button_Click" />
<gw:StyledButton ID="cancel_button" runat="server" Action="Event" OnClick="cancel_button_Click" />
</form>
</body>
</html>
