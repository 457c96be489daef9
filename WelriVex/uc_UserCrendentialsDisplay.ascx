<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_UserCrendentialsDisplay" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="m_UseSystemDefault" runat="server" />
<gw:StyledLabel ID="m_UserName" runat="server" />
<gw:StyledLabel ID="m_UserDomain" runat="server" />
