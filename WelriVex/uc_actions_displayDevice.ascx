<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_actions_displayDevice" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:CustomValidator ID="valDeviceDisplay" runat="server" />
<gw:StyledButton ID="ActionButton" runat="server" Action="Event">
<gw:StyledButton_Menu ID="StyledButton_Menu1" runat="server">
<gw:StyledButton_MenuItem ID="_BtnEditProperty" runat="server" OnClick="OnEditAssetProperties" />
<gw:StyledButton_MenuItem ID="_BtnSaveNewConfig" runat="server" />
<gw:StyledButton_MenuItem ID="actAddToGroup" runat="server" OnClick="OnAddToGroupClick" />
<gw:StyledButton_Seperator ID="StyledButton_Seperator1" runat="server" />
<gw:StyledButton_MenuItem ID="actPrinterWebPage" runat="server" Action="JavaScript" />
<gw:StyledButton_MenuItem ID="mRemoteControlPanel" runat="server" />
<gw:StyledButton_MenuItem ID="_BtnAssetXSM" runat="server" Action="JavaScript" />
<gw:StyledButton_Seperator ID="StyledButton_Seperator3" runat="server" />
<gw:StyledButton_MenuItem ID="actTroubleshoot" runat="server" OnClick="OnTroubleshootClick" />
<gw:StyledButton_MenuItem ID="actResetPrinter" runat="server" OnClick="OnResetPrinterClick" />
<gw:StyledButton_MenuItem ID="ActionBox_Action1" runat="server" OnClick="OnRefreshDataClick" />
<gw:StyledButton_Seperator ID="StyledButton_Seperator2" runat="server" />
<gw:StyledButton_MenuItem ID="actRetriveJobs" runat="server" OnClick="OnRetriveJobsClick" />
<gw:StyledButton_MenuItem ID="btnDeletePrinter" runat="server" OnClick="OnDeletePrinterClick" />
</gw:StyledButton_Menu>
</gw:StyledButton>
