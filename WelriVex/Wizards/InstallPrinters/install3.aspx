<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.install3" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="HiddenPrinterIDList" runat="server" />
<asp:CheckBox ID="UnsignedDrivers" runat="server" Visible="false" />
<asp:CheckBox ID="chkDrvSignPolUnknownInstallSrv" runat="server" Visible="false" />
<asp:CheckBox ID="chkDrvSignPolUnknownCwwSrv" runat="server" Visible="false" />
<asp:CustomValidator ID="invalidDriver" runat="server" />
<asp:CustomValidator ID="validLocalSpooler" runat="server" />
<asp:CustomValidator ID="validRemoteSpooler" runat="server" />
<asp:Table ID="tblError" runat="server" Visible="false"><asp:TableRow><asp:TableCell>
<gw:StyledLabel ID="slWarnings" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<gw:StyledLabel ID="serverNameLabel" runat="server" />
<gw:StyledLabel ID="DNSName" runat="server" />
<gw:StyledLabel ID="OSTypeName" runat="server" />
<asp:Table ID="cwwPolicyTable" runat="server">
<asp:TableRow><asp:TableCell><gw:StyledLabel ID="cwwPolicyContentLabel" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="cwwXPPolicyRow" runat="server"><asp:TableCell><gw:StyledLabel ID="cwwXPPolicyLabel" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Table ID="policyTable" runat="server">
<asp:TableRow><asp:TableCell><gw:StyledLabel ID="policyContentLabel" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="policyXPRow" runat="server"><asp:TableCell><gw:StyledLabel ID="policyXPLabel" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<gw:StyledLabel ID="label_effective_publishing_allowed" runat="server" />
<gw:StyledLabel ID="label_auto_publishing_allowed" runat="server" />
<asp:Repeater ID="printerTypeRepeater" runat="server">
<ItemTemplate>
<div>
<%# Eval("errorStar") %><%# Eval("printerType") %>
<gw:StyledButton ID="btnConfig" runat="server" Action="Event" Text="SDE_CONFIGURE" CausesValidation="false" CommandName="queueConfig.aspx" CommandArgument='<%# Eval("printerType") + "&" + Eval("manufacturer") + "&" + Eval("modelMapModel") %>' OnCommand="btnConfig_Click" />
<%# Eval("portWarning") %><%# Eval("port") %> <%# Eval("printVia") %> <%# Eval("queueNaming") %> <%# Eval("numDevices") %>
</div>
<asp:Repeater ID="deviceQueueNames" runat="server" DataSource='<%# InstallSettings.PrinterListDataSet.Tables[Container.ItemIndex] %>'>
<ItemTemplate>
<asp:Table runat="server">
<asp:TableRow><asp:TableCell>
<input type="hidden" id="printerID" runat="server" value='<%# Eval("printerID") %>' />
<%# Eval("errorStar") %><%# Eval("printerName") %> <%# Eval("ipAddress") %>
<asp:TextBox ID="queueNameBox" runat="server" Text='<%# Eval("queueName") %>' />
<asp:CustomValidator ID="queueNameValidator" runat="server" ControlToValidate="queueNameBox" OnServerValidate="queueNameValidation" />
<input type="checkbox" id="chkShare" runat="server" checked='<%# Eval("share").ToString() == "checked" || Eval("share").ToString() == "True" %>' />
<asp:TextBox ID="shareNameBox" runat="server" Text='<%# Eval("shareName") %>' />
<asp:CustomValidator ID="shareNameValidator" runat="server" />
<asp:TextBox ID="portNameBox" runat="server" Text='<%# Eval("portName") %>' />
<asp:CustomValidator ID="portNameValidator" runat="server" />
<asp:TextBox ID="queueCommentBox" runat="server" Text='<%# Eval("queueComment") %>' />
<asp:TextBox ID="systemNameBox" runat="server" Text='<%# Eval("systemName") %>' />
<asp:TextBox ID="systemLocationBox" runat="server" Text='<%# Eval("systemLocation") %>' />
<asp:TextBox ID="systemContactBox" runat="server" Text='<%# Eval("systemContact") %>' />
</asp:TableCell></asp:TableRow>
<asp:TableRow ID="trAccounting" runat="server"><asp:TableCell>
<input type="checkbox" id="chkAccounting" runat="server" checked='<%# Eval("accounting").ToString() == "checked" || Eval("accounting").ToString() == "True" %>' />
</asp:TableCell></asp:TableRow>
</asp:Table>
</ItemTemplate>
</asp:Repeater>
</ItemTemplate>
</asp:Repeater>
<gw:StyledButton ID="finishButton" runat="server" Action="Event" Text="SDE_FINISH" OnClick="btnFinish_Click" />
<gw:StyledButton ID="cancelButton" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
