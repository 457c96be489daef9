<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.queueConfig" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="driverConfig" Src="~/driverConfig.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="printerType" runat="server" />
<asp:Table runat="server">
<asp:TableRow><asp:TableCell>
<asp:DropDownList ID="selStandardPort" runat="server" />
<asp:TextBox ID="txtLprQueueName" runat="server" />
<asp:CustomValidator ID="invalidLPR" runat="server" OnServerValidate="ValidateLPR" />
</asp:TableCell></asp:TableRow>
<asp:TableRow ID="tr_custom_raw_port_number" runat="server"><asp:TableCell>
<asp:TextBox ID="txtCustomRawPortNumber" runat="server" />
<asp:CustomValidator ID="invalidPort" runat="server" OnServerValidate="ValidatePort" />
</asp:TableCell></asp:TableRow>
<asp:TableRow ID="tr_port_blurb" runat="server"><asp:TableCell /></asp:TableRow>
<asp:TableRow><asp:TableCell>
<asp:RadioButton ID="radPrintViaIP" runat="server" GroupName="printVia" />
<asp:RadioButton ID="radPrintViaDNS" runat="server" GroupName="printVia" />
<asp:CheckBox ID="chkShareByDefault" runat="server" />
</asp:TableCell></asp:TableRow>
<asp:TableRow ID="tr_accounting" runat="server"><asp:TableCell>
<asp:CheckBox ID="chkAccountingByDefault" runat="server" />
</asp:TableCell></asp:TableRow>
<asp:TableRow><asp:TableCell>
<asp:RadioButton ID="radQueuNameIp" runat="server" GroupName="queueName" />
<asp:RadioButton ID="radQueuNameDns" runat="server" GroupName="queueName" />
<asp:RadioButton ID="radQueuNameNone" runat="server" GroupName="queueName" />
</asp:TableCell></asp:TableRow>
</asp:Table>
<uc:driverConfig ID="driverConfig" runat="server" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
