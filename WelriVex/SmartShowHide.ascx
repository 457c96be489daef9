<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.SmartShowHide" %>
<asp:Image ID="imgMinus" runat="server" />
<asp:Image ID="imgPlus" runat="server" />
<input type="hidden" id="inpVisibility" runat="server" />
