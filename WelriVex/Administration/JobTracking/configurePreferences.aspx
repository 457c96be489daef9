<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AdminJobTrackingDbaConfigurePreferences" %>
<%@ Register TagPrefix="uc" TagName="uc_SchedulerEvent" Src="~/uc_SchedulerEvent.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:StyledButton ID="retrieveNowButton" runat="server" Action="Event" />
<div id="dataRetrievalNoteSection" runat="server"></div>
<gw:StyledLabel ID="lblDateLastFetchAttempt" runat="server" />
<gw:StyledLabel ID="lblDateNextFetchAttempt" runat="server" />
<uc:uc_SchedulerEvent ID="dataRetrievalSched" runat="server" />
<asp:RadioButton ID="serverAddrUseDNS" runat="server" />
<asp:RadioButton ID="serverAddrUseIP" runat="server" />
<asp:RadioButton ID="commPolicyAccess" runat="server" />
<asp:RadioButton ID="commPolicyNoAccess" runat="server" />
<asp:RadioButton ID="authScopeWalkupOnly" runat="server" />
<asp:RadioButton ID="authScopeBoth" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
