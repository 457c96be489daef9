<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_config_customValidation" %>
<asp:CustomValidator ID="val_customValidator" runat="server" />
<asp:Image ID="img_customValidator" runat="server" />
