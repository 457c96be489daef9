<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.GroupInfoConfig" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_identity" Src="~/uc_config_identity.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="m" runat="server">
<Content>
<asp:CustomValidator ID="validMaximumGroups" runat="server" />
<uc:uc_config_identity ID="uc_config_identity1" runat="server" />
<gw:StyledButton ID="tbtnSave" runat="server" Action="Event" OnClick="tbtnSave_Click" />
<gw:StyledButton ID="tbtnCancel" runat="server" Action="Event" OnClick="tbtnCancel_Click" />
<asp:CustomValidator ID="validSave" runat="server" />
</Content>
</uc:MasterPage>
</html>
