<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.directoryConfig" %>
<%@ Register TagPrefix="uc" TagName="uc_UserCrendentialsDisplay" Src="~/uc_UserCrendentialsDisplay.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledHyperLink ID="hyperlinkOwnerURL" runat="server" />
<gw:StyledHyperLink ID="label_email" runat="server" />
<gw:StyledLabel ID="label_location" runat="server" />
<gw:StyledLabel ID="label_phone" runat="server" />
<gw:StyledLabel ID="label_comment" runat="server" />
<uc:uc_UserCrendentialsDisplay ID="m_userCredentials" runat="server" />
<gw:StyledLabel ID="label_status_selection" runat="server" />
<gw:StyledLabel ID="label_status_schedule" runat="server" />
<gw:StyledLabel ID="lblStatisticsSelection" runat="server" />
<gw:StyledLabel ID="lblStatisticsSchedule" runat="server" />
<gw:StyledLabel ID="label_directory_name" runat="server" />
<gw:StyledLabel ID="label_directory_description" runat="server" />
<gw:StyledLabel ID="label_directory_managed_by" runat="server" />
<gw:StyledLabel ID="label_directory_domain_controllers" runat="server" />
<gw:StyledButton ID="btnConfigDirectory" runat="server" Action="Event" OnClick="btnConfigDirectory_Click" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
