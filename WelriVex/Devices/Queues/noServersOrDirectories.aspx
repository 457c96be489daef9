<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.noServersOrDirectories" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="label_notice" runat="server" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
