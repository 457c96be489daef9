<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.OrderControl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="lblTitle" runat="server" />
<asp:ListBox ID="listBox" runat="server" />
<gw:StyledButton ID="btnMoveTop" runat="server" Action="Event" />
<gw:StyledButton ID="btnMoveUp" runat="server" Action="Event" />
<gw:StyledButton ID="btnMoveDown" runat="server" Action="Event" />
<gw:StyledButton ID="btnMoveBottom" runat="server" Action="Event" />
<gw:StyledLabel ID="lblNote" runat="server" />
<gw:StyledLabel ID="lblNoteDesc" runat="server" />
<input type="hidden" id="OrderedValues" runat="server" />
<gw:StyledButton ID="AlphabetizeBtn" runat="server" Action="Event" OnClick="AlphabetizeBtn_OnClick" />
