<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.clearDB" %>
<%@ Register TagPrefix="uc" TagName="uc_UIDataRepeater" Src="~/uc_UIDataRepeater.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.VELVELIN" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="AsyncProgress" Src="~/AsyncProgress.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<uc:AsyncProgress ID="asyncProg" runat="server" />
<gw:BoundBox ID="boxMain" runat="server" />
<gw:StyledLabel ID="confirmLabel" runat="server" />
<uc:uc_UIDataRepeater ID="uc_UIDataRepeater1" runat="server" />
<asp:Table ID="tableButtons" runat="server" />
<asp:CustomValidator ID="confirmValidator" runat="server" />
<gw:StyledButton ID="Confirm" runat="server" Action="Event" OnClick="Confirm_Click" />
<gw:StyledButton ID="Cancel" runat="server" Action="Event" OnClick="Cancel_Click" />
</Content>
</uc:MasterPageAdmin>
</html>
