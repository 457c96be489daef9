<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.dev_AssetEdit" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTabSwitcher" Src="~/mp_masterpage_tab_switcher.ascx" %>
<%@ Register TagPrefix="uc" TagName="displayDeviceTitle" Src="~/displayDeviceTitle.ascx" %>
<%@ Register TagPrefix="uc" TagName="PrinterInfoCtrl" Src="~/Devices/ConfigSets/Asset/PrinterInfoCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsageStatisticCtrl" Src="~/Devices/ConfigSets/Asset/UsageStatisticCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="CustomPropsCtrl" Src="~/Devices/ConfigSets/Asset/CustomPropsCtrl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTabSwitcher ID="MasterPage" runat="server">
<Content>
<uc:displayDeviceTitle ID="Displaydevicetitle1" runat="server" />
<uc:PrinterInfoCtrl ID="PrinterInfoCtrl1" runat="server" />
<uc:UsageStatisticCtrl ID="UsageStatisticCtrl1" runat="server" />
<uc:CustomPropsCtrl ID="CustomPropsCtrl1" runat="server" />
<gw:ButtonContainer ID="buttonContainer" runat="server">
<gw:StyledButton ID="btnNewSet" runat="server" Action="Event" OnClick="btnNewSet_Click" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
<asp:CustomValidator ID="validatorSaveButton" runat="server" />
</Content>
</uc:MasterPageTabSwitcher>
</html>
