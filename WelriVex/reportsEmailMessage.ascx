<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportsEmailMessage" %>
<asp:RadioButton ID="rbAutoSubject" runat="server" GroupName="grpSubject" />
<asp:RadioButton ID="rbCustomSubject" runat="server" GroupName="grpSubject" />
<asp:TextBox ID="txtCustomSubject" runat="server" />
<asp:CustomValidator ID="valCustomSubject" runat="server" OnServerValidate="isValidSubject" />
<asp:RadioButton ID="rbNoBody" runat="server" GroupName="grpBody" />
<asp:RadioButton ID="rbAtFront" runat="server" GroupName="grpBody" />
<asp:RadioButton ID="rbAtBack" runat="server" GroupName="grpBody" />
<asp:TextBox ID="txtCustomBody" runat="server" />
<asp:CustomValidator ID="valCustomBody" runat="server" OnServerValidate="isValidNote" />
