<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrinterCloneTaskStatus" %>
<%@ Register TagPrefix="uc" TagName="PrinterCloneTaskResultsControl" Src="~/ucPrinterCloneTaskResults.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="PrinterCloneTaskStatusControl" Src="~/PrinterCloneTaskStatusControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:PrinterCloneTaskStatusControl ID="taskStatus" runat="server" />
<asp:CustomValidator ID="noTask" runat="server" />
<uc:PrinterCloneTaskResultsControl ID="results" runat="server" />
<gw:StyledButton ID="btn_Stop" runat="server" Action="Event" />
<gw:StyledLabel ID="lbl_note" runat="server" />
<gw:StyledButton ID="btnOK" runat="server" Action="Event" OnClick="btnOK_Click" />
<gw:StyledButton ID="btnStop" runat="server" Action="Event" OnClick="btnStop_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
