<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.addDeleteDevices" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:DropDownList ID="ddlSourceGroup" runat="server" />
<uc:TableControl ID="printerList" runat="server" />
<gw:StyledButton ID="btnAdd" runat="server" Action="Event" OnClick="btnAdd_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<asp:CustomValidator ID="noPrinter" runat="server" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
