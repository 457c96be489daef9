<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.jobAccounting" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:CheckBox ID="TrackingCheckbox_Print" runat="server" />
<asp:RadioButton ID="PrintTrackingRadioJTA" runat="server" />
<gw:StyledLabel ID="labelJTA" runat="server" />
<asp:RadioButton ID="PrintTrackingRadioJBA" runat="server" />
<gw:StyledLabel ID="labelJBA" runat="server" />
<asp:RadioButton ID="PrintTrackingRadioBoth" runat="server" />
<gw:StyledLabel ID="labelBoth" runat="server" />
<gw:StyledLabel ID="labelBothWarning" runat="server" />
<gw:StyledButton ID="cancel_button" runat="server" Text="Cancel" CausesValidation="false" Action="Event" OnClick="cancel_button_click" />
<gw:StyledButton ID="confirm_button" runat="server" Text="OK" Action="Event" OnClick="confirm_button_click" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
