<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ddownloadstatus" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="DownloadStatus" runat="server" />
<gw:ProgressIndicator ID="progressIndicator" runat="server" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="OnClick_Back" />
</Content>
</uc:MasterPageAdmin>
</html>
