<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.serverInfoConfig" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_identity" Src="~/uc_config_identity.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_statistics" Src="~/uc_config_statistics.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_status" Src="~/uc_config_status.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:uc_config_identity ID="uc_config_identity1" runat="server" />
<uc:uc_config_status ID="uc_config_status1" runat="server" />
<uc:uc_config_statistics ID="uc_config_statistics1" runat="server" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
