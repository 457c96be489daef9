<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.xupgradeTaskStatus" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="taskResultsControl" Src="~/Devices/CustomerView/taskResultsControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="taskStatusControl" Src="~/Devices/CustomerView/taskStatusControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="m" runat="server">
<Content>
<uc:taskStatusControl ID="taskStatus" runat="server" />
<asp:CustomValidator ID="noTask" runat="server" />
<uc:taskResultsControl ID="results" runat="server" />
<gw:StyledButton ID="btn_Stop" runat="server" Action="Event" />
<gw:StyledLabel ID="lbl_note" runat="server" />
<gw:StyledButton ID="btnOK" runat="server" Action="Event" OnClick="btnOK_Click" />
<gw:StyledButton ID="btnStop" runat="server" Action="Event" OnClick="btnStop_Click" />
</Content>
</uc:MasterPage>
</html>
