<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.downloadagent" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="hid_location_exe" runat="server" />
<input type="hidden" id="hid_location_exe_64" runat="server" />
<input type="hidden" id="hid_return_to" runat="server" />
<gw:StyledLabel ID="ErrorReport" runat="server" />
<asp:CustomValidator ID="genericValidator" runat="server" />
<asp:CustomValidator ID="genericValidator1" runat="server" />
<gw:StyledButton ID="DownloadBtn" runat="server" Text="Download" Action="Event" OnClick="DownloadBtn_Click" />
<gw:StyledButton ID="Download64Btn" runat="server" Text="Download (64-bit)" Action="Event" OnClick="Download64Btn_Click" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
