<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerAutoFileImport" %>
<%@ Register TagPrefix="uc" TagName="AutoFileImportSettingsSchedule" Src="~/AutoFileImportSettingsSchedule.ascx" %>
<%@ Register TagPrefix="uc" TagName="ChargebackFormat" Src="~/ChargebackFormat.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImportStatusControl" Src="~/ImportStatusControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Panel ID="importBusyPanel" runat="server" />
<div id="importBusyContent" runat="server"></div>
<uc:ImportStatusControl ID="importStatus" runat="server" />
<uc:AutoFileImportSettingsSchedule ID="importSettings" runat="server" />
<uc:ChargebackFormat ID="chargebackFormat" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
