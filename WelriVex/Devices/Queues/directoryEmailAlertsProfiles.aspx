<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.directoryEmailAlertsProfiles" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table ID="disabledAlertsWarning" runat="server" />
<gw:StyledLabel ID="lbl_DisabledWarning" runat="server" />
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="boxHead" runat="server" />
<gw:BoundBox_Body runat="server">
<asp:Table runat="server"><asp:TableRow ID="noProfileRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lblNoProfile" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="profileRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Repeater ID="profileRepeater" runat="server"><ItemTemplate>
<gw:StyledButton ID="btnEditProfile" runat="server" Action="Event" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "dnp_profileID") %>' OnCommand="btnEditProfile_Click" />
<gw:StyledButton ID="btnDeleteProfile" runat="server" Action="Event" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "dnp_profileID") %>' OnCommand="btnDeleteProfile_Click" />
</ItemTemplate></asp:Repeater>
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="footEmailAlertNote" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="btnNew" runat="server" Action="Event" OnClick="btnNew_Click" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
