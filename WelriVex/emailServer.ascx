<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.emailServer" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:CustomValidator ID="messageValidator" runat="server" />
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Body runat="server">
<asp:TextBox ID="smtp_server_textbox" runat="server" />
<asp:CustomValidator ID="pingValidator" runat="server" />
<asp:TextBox ID="smtp_port_textbox" runat="server" />
<asp:CustomValidator ID="required_port" runat="server" />
<asp:TextBox ID="from_email_textbox" runat="server" />
<asp:CustomValidator ID="invalidFromEmail" runat="server" />
<asp:DropDownList ID="drop_smtp_msg_encoding" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trAttach1" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:TextBox ID="txtMaxAttachmentSize" runat="server" />
<asp:CustomValidator ID="valMaxAttachmentSize" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trAttach2" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trAttach3" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="attach_email_radio" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trAttach4" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="attach_unless_radio" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trAttach5" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="store_on_server_radio" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trAttach6" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:TextBox ID="username_textbox" runat="server" />
<asp:CustomValidator ID="validateUsername" runat="server" />
<asp:TextBox ID="password_textbox" runat="server" />
<asp:CustomValidator ID="comparePassword" runat="server" />
<asp:TextBox ID="verify_textbox" runat="server" />
<asp:CustomValidator ID="compareVerify" runat="server" />
<asp:TextBox ID="txtEmailTest" runat="server" />
<asp:CustomValidator ID="validateTestEmailAddress" runat="server" />
<gw:StyledButton ID="btnTestEmail" runat="server" Action="Event" OnClick="btnTestEmail_Click" />
<asp:CustomValidator ID="testEmailValidator" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="noteMaxAttachment" runat="server" />
<gw:BoundBox_Foot_Note ID="noteLargeAttachments" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="btn_ping" runat="server" Action="Event" Onserver="btn_ping_server" />
