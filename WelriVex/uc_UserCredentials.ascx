<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_UserCredentials" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="Boundbox1" runat="server" />
<asp:RadioButton ID="m_SystemDefualtRadioBtn" runat="server" />
<asp:RadioButton ID="m_SpecificAcRadioBtn" runat="server" />
<asp:TextBox ID="m_TxtUserName" runat="server" />
<asp:CustomValidator ID="UserNameValidator" runat="server" />
<asp:TextBox ID="m_TxtPaswords" runat="server" />
<asp:CustomValidator ID="UserPasswordValidator" runat="server" />
<asp:TextBox ID="m_TxtDomain" runat="server" />
<asp:CustomValidator ID="UserDomainValidator" runat="server" />
<gw:StyledButton ID="SystemDefualtRadioBtn" runat="server" Action="Event" OnChecked="SystemDefualtRadioBtn_Checked" />
<gw:StyledButton ID="RadioButton1" runat="server" Action="Event" AutoPostBack="true" OnCheckedChanged="RadioButton1_CheckedChanged" />
