<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.SoftwareUpdates" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server" OnSaveClick="btnSave_Click" OnCancelClick="btnCancel_Click">
<Content>
<asp:ScriptManager ID="scriptManager" runat="server" EnablePageMethods="true" />
<gw:BoundBox ID="AutoUpgradeBoundBox" runat="server">
  <gw:BoundBox_Body ID="AutoUpgrade_Body3" runat="server">
    <asp:CheckBox ID="ckEnableAutoUpgrade" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="ApplicationUpdatesBoundBox" runat="server">
  <gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
    <gw:StyledLabel ID="lblAutoUpgradeLastCheck" runat="server" />
    <gw:StyledLabel ID="lblAutoUpgradeLastUpgrade" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="CwwWebUpdates" runat="server">
  <gw:BoundBox_Head ID="CwwWebUpdates_Head" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <asp:Label ID="lastCheckLabel" runat="server" />
    <asp:Label ID="lastUpgradeLabel" runat="server" />
    <div id="deviceSupportUpdatesCheck"><gw:StyledButton ID="deviceSupportUpdatesCheckButton" runat="server" Action="JavaScript" JavaScript="IsDeviceSupportUpdateAvailable()" /></div>
    <div id="checkingForUpdatePanel" style="display:none"><gw:ActivityIndicator ID="ActivityIndicator1" runat="server" /></div>
    <div id="noUpgradeAvailablePanel" style="display:none"></div>
    <div id="upgradeAvailablePanel" style="display:none"><gw:StyledButton ID="upgradeButton" runat="server" Action="JavaScript" JavaScript="StartDeviceSupportUpdate()" /></div>
    <div id="upgradeInProgressPanel" style="display:none"></div>
    <div id="upgradeSucceeded" style="display:none"></div>
    <div id="upgradeFailed" style="display:none"></div>
    <div id="ServerUnavailablePanel" style="display:none"></div>
    <div id="noConnection" style="display:none"></div>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer ID="Buttoncontainer3" runat="server">
  <gw:StyledButton ID="btnApply" runat="server" Action="Event" Text="SDE_APPLY" OnClick="btnApply_Click" />
</gw:ButtonContainer>
</Content>
</uc:MasterPageAdmin>
</html>
