<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGraphEmailMessage" %>
<asp:RadioButton ID="rbAutoSubject" runat="server" />
<asp:RadioButton ID="rbCustomSubject" runat="server" />
<asp:TextBox ID="txtCustomSubject" runat="server" />
<asp:CustomValidator ID="valCustomSubject" runat="server" OnServerValidate="isValidSubject" />
<asp:RadioButton ID="rbNoBody" runat="server" />
<asp:RadioButton ID="rbAtFront" runat="server" />
<asp:RadioButton ID="rbAtBack" runat="server" />
<asp:TextBox ID="txtCustomBody" runat="server" />
<asp:CustomValidator ID="valCustomBody" runat="server" OnServerValidate="isValidNote" />
