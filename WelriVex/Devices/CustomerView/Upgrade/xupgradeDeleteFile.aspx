<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.xupgradeDeleteFile" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="MasterPage" runat="server">
<Content>
<img id="_ImgWarning" runat="server" />
<gw:StyledLabel ID="lbl_Message" runat="server" />
<asp:CustomValidator ID="noSelectedFile" runat="server" />
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPage>
</html>
