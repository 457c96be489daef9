<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ConfigSetTaskWizard" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrameCS" Src="~/mp_masterpage_title_mainframecs.ascx" %>
<%@ Register TagPrefix="uc" TagName="ConfigSetTaskWizardCtrl" Src="~/Devices/ConfigSets/Task/ConfigSetTaskWizardCtrl.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrameCS ID="MasterPage" runat="server">
<Content>
<uc:ConfigSetTaskWizardCtrl ID="ConfigSetTaskWizardCtrl1" runat="server" />
</Content>
</cww:MasterPageTitleMainFrameCS>
</html>
