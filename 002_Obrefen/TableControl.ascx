<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.TableControl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:ImageButton ID="btnPrefsImage" runat="server" OnClick="btnPrefsImage_Click" />
<gw:StyledButton ID="btnPrefsText" runat="server" Action="Event" OnClick="btnPrefsText_Click" />
