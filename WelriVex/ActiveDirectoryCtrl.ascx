<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Controls_ActiveDirectoryCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:CustomValidator ID="_CustomValidator" runat="server" />
<asp:TextBox ID="_TxtManualDirectoryEntry" runat="server" />
<gw:StyledButton ID="mButtonManualEntry" runat="server" Action="Event" />
<asp:HiddenField ID="_HidIncluded" runat="server" />
<asp:ListBox ID="_LstAvail" runat="server" />
<gw:StyledButton ID="mButtonAvalaibleDirectory" runat="server" Action="Event" />
<asp:RadioButton ID="mRadioButtonAll" runat="server" />
<gw:StyledLabel ID="mAllContainersText" runat="server" />
<gw:StyledLabel ID="mFormattedPathForDisplay" runat="server" />
<gw:StyledLabel ID="mSelectedActiveDirectoryPath" runat="server" />
<asp:RadioButton ID="mRadioButtonSelect" runat="server" />
<gw:StyledLabel ID="mSelectedContainersText" runat="server" />
<gw:StyledButton ID="mStyledButtonUp" runat="server" Action="Event" />
<asp:Table ID="mTableAvailableContainers" runat="server" />
<asp:CheckBox ID="CheckBox1" runat="server" />
<gw:StyledLabel ID="mAvalaibleContainerWarning" runat="server" />
<gw:StyledButton ID="mStyledButtonAdd" runat="server" Action="Event" />
<asp:ListBox ID="_LstIncluded" runat="server" />
