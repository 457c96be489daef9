<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.LanguageInput" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="bb_text" runat="server">
<gw:BoundBox_Head ID="mBoundBoxHead" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<asp:TextBox ID="mLanguageTextBox" runat="server" />
<asp:CustomValidator ID="IdCustomValidator" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
