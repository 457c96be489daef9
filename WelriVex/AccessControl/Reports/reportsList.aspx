<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Migrated_reportsList" %>
<%@ Register TagPrefix="cww" TagName="MasterPageReports" Src="~/mp_masterpage_reports.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_report" Src="~/ucActionsReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageReports ID="MasterPage" runat="server">
<Content>
<uc:uc_actions_report ID="uc_actions_report1" runat="server" />
<asp:Label ID="selectedReportList" runat="server" />
<uc:TableControl ID="reportListControl" runat="server" />
</Content>
</cww:MasterPageReports>
</html>
