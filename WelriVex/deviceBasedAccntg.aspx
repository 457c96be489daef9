<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_JobTracking_deviceBasedAccntg" %>
<%@ Register TagPrefix="uc" TagName="uc_SchedulerEvent" Src="~/uc_SchedulerEvent.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="reportRecipients" Src="~/reportRecipients.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Button ID="submitButton" runat="server" OnClick="submitButton_Click" />
<asp:Table ID="disabledAlertsWarning" runat="server" />
<gw:StyledLabel ID="lbl_DisabledWarning" runat="server" />
<gw:StyledButton ID="retrieveNowButton" runat="server" Action="Event" />
<div id="dataRetrievalNoteSection" runat="server"></div>
<asp:Image ID="imgFetchStatus" runat="server" />
<gw:StyledLabel ID="lblDateLastFetchAttempt" runat="server" />
<gw:StyledLabel ID="lblDateNextFetchAttempt" runat="server" />
<uc:uc_SchedulerEvent ID="dataRetrievalSched" runat="server" />
<uc:reportRecipients ID="ctrlEmailRecipients" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
