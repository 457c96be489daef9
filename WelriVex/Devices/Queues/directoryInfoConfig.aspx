<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.directoryInfoConfig" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_identity" Src="~/uc_config_identity.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_UserCredentials" Src="~/uc_UserCredentials.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_status" Src="~/uc_config_status.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_statistics" Src="~/uc_config_statistics.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_assetMgrExport" Src="~/uc_config_assetMgrExport.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:uc_config_identity ID="uc_config_identity1" runat="server" />
<uc:uc_UserCredentials ID="m_userCredentials" runat="server" />
<uc:uc_config_status ID="uc_config_status1" runat="server" />
<uc:uc_config_statistics ID="uc_config_statistics1" runat="server" />
<uc:uc_config_assetMgrExport ID="uc_config_assetMgrExport1" runat="server" />
<gw:ButtonContainer ID="Buttoncontainer1" runat="server">
<gw:StyledButton ID="Styledbutton1" runat="server" Action="Event" Text="SDE_SAVE" OnClick="btnSave_Click" />
<gw:StyledButton ID="Styledbutton2" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
</Content>
</uc:MasterPageTitleMainFrame>
</html>
