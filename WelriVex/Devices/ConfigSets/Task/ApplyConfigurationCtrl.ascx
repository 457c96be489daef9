<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ApplyConfigurationCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="DetailCtrl" Src="~/Devices/ConfigSets/Task/DetailCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SchedulerCtrl" Src="~/Devices_ConfigSets_Task_SchedulerCtrl.ascx" %>
<gw:StyledLabel ID="styledLabelText" runat="server" />
<uc:DetailCtrl ID="DetailCtrl1" runat="server" />
<uc:SchedulerCtrl ID="SchedulerCtrl1" runat="server" />
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_BtnSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="btnSave_Click" />
<gw:StyledButton ID="_BtnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
