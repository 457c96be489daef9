<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerGroupDetailsTabPage" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:TextBox ID="textBoxName" runat="server" />
<asp:CustomValidator ID="invalidName" runat="server" />
<asp:TextBox ID="textBoxDescription" runat="server" />
<asp:CustomValidator ID="invalidDescription" runat="server" />
<gw:StyledLabel ID="StyledLabelLastEditedBy" runat="server" />
<gw:StyledLabel ID="StyledLabelDateLastEdited" runat="server" />
