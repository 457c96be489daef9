<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.editQueue" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTabSwitcher" Src="~/mp_masterpage_tab_switcher.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTabSwitcher ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="errorMessage" runat="server" />
<asp:TextBox ID="txtQueueName" runat="server" />
<asp:CustomValidator ID="queueNameValidator" runat="server" />
<input type="checkbox" id="chkboxQueueShared" runat="server" />
<asp:TextBox ID="txtShareName" runat="server" />
<asp:CustomValidator ID="shareNameValidator" runat="server" />
<asp:TextBox ID="txtLocation" runat="server" />
<asp:TextBox ID="txtComment" runat="server" />
<input type="checkbox" id="chkboxQueuePublished" runat="server" />
<asp:CustomValidator ID="val_QueuePublished" runat="server" />
<asp:CustomValidator ID="saveValidator" runat="server" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
</Content>
</uc:MasterPageTabSwitcher>
</html>
