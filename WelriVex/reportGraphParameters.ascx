<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGraphParameters" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server" ID="Table1">
  <asp:TableRow runat="server" ID="allDataRow">
    <asp:TableCell runat="server">
      <asp:RadioButton ID="allDataRadio" runat="server" GroupName="grpPeriod" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="latestDataRow">
    <asp:TableCell runat="server">
      <asp:RadioButton ID="latestDataRadio" runat="server" GroupName="grpPeriod" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="previousDataRow">
    <asp:TableCell runat="server">
      <asp:RadioButton ID="previousRadio" runat="server" GroupName="grpPeriod" />
      <asp:TextBox ID="periodSizeBox" runat="server" />
      <asp:CustomValidator ID="validPeriodSize" runat="server" OnServerValidate="isPeriodSizeValid" />
      <asp:DropDownList ID="periodDropDown" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="fixedDatesRow">
    <asp:TableCell runat="server">
      <asp:RadioButton ID="fixedDatesRadio" runat="server" GroupName="grpPeriod" />
      <asp:DropDownList ID="startDay" runat="server" />
      <asp:DropDownList ID="startMonth" runat="server" />
      <asp:DropDownList ID="startYear" runat="server" />
      <asp:DropDownList ID="startHour" runat="server" />
      <gw:StyledLabel ID="slTimeSep1" runat="server" />
      <asp:DropDownList ID="startMinute" runat="server" />
      <asp:CustomValidator ID="validstartDate" runat="server" OnServerValidate="isValidstartDate" />
      <asp:DropDownList ID="endDay" runat="server" />
      <asp:DropDownList ID="endMonth" runat="server" />
      <asp:DropDownList ID="endYear" runat="server" />
      <asp:DropDownList ID="endHour" runat="server" />
      <gw:StyledLabel ID="slTimeSep2" runat="server" />
      <asp:DropDownList ID="endMinute" runat="server" />
      <asp:CustomValidator ID="validendDate" runat="server" OnServerValidate="isValidendDate" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
