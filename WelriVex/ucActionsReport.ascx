<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_actions_report" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:ActionBox runat="server">
  <gw:ActionBox_Head ID="headTitle" runat="server" />
  <gw:ActionBox_Body runat="server">
    <gw:ActionBox_Body_Column runat="server">
      <gw:ActionBox_Action ID="actCreateNew" runat="server" Action="Event" Text="SDE_CREATE_NEW" OnClick="OnNewClick" />
      <gw:ActionBox_Action ID="actConfigure" runat="server" Action="Event" Text="SDE_CONFIGURE" OnClick="OnConfigureClick" />
      <gw:ActionBox_Action ID="actSend" runat="server" Action="Event" Text="SDE_SEND" OnClick="OnSendClick" />
      <gw:ActionBox_Action ID="actDelete" runat="server" Action="Event" Text="SDE_DELETE" OnClick="OnDeleteClick" />
    </gw:ActionBox_Body_Column>
  </gw:ActionBox_Body>
</gw:ActionBox>
<asp:CustomValidator ID="newValidator" runat="server" />
<asp:CustomValidator ID="editValidator" runat="server" />
<asp:CustomValidator ID="sendValidator" runat="server" />
<asp:CustomValidator ID="deleteValidator" runat="server" />
