<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.scheduleTask" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server" ID="Table1">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <asp:TextBox ID="txt_TaskName" runat="server" />
      <asp:CustomValidator ID="invalidTaskName" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:BoundBox runat="server" ID="BoundBox1">
  <gw:BoundBox_Head ID="StatusPollingBoxHeader" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:Table runat="server" ID="Table2">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <gw:StyledLabel ID="StatusPollingPollEveryLabel" runat="server" />
          <asp:DropDownList ID="PollEvery" runat="server"><asp:ListItem Value="5" Selected="True">5</asp:ListItem><asp:ListItem Value="10">10</asp:ListItem><asp:ListItem Value="15">15</asp:ListItem><asp:ListItem Value="30">30</asp:ListItem><asp:ListItem Value="60">60</asp:ListItem></asp:DropDownList>
          <gw:StyledLabel ID="StatusPollingPollEveryUnits" runat="server" />
          <asp:CustomValidator ID="PollEveryCustomValidator" runat="server" />
          <gw:StyledLabel ID="StatusPollingPollForADurationOfLabel" runat="server" />
          <asp:DropDownList ID="PollForADurationOf" runat="server"><asp:ListItem Value="15" Selected="True">15</asp:ListItem><asp:ListItem Value="30">30</asp:ListItem><asp:ListItem Value="60">60</asp:ListItem><asp:ListItem Value="120">120</asp:ListItem><asp:ListItem Value="240">240</asp:ListItem></asp:DropDownList>
          <gw:StyledLabel ID="StatusPollingPollForADurationOfUnits" runat="server" />
          <asp:CustomValidator ID="PollForADurationOfCustomValidator" runat="server" />
        </asp:TableCell>
        <asp:TableCell runat="server" ID="TableCell1">
          <asp:RadioButton ID="rbtn_UpgradeNow" runat="server" GroupName="grpUpgrade" AutoPostBack="true" OnCheckedChanged="scheduled_find_checkbox_checkedchanged" />
          <asp:RadioButton ID="rbtn_UpgradeLater" runat="server" GroupName="grpUpgrade" AutoPostBack="true" OnCheckedChanged="scheduled_find_checkbox_checkedchanged" />
          <gw:StyledLabel ID="lbl_scheduleDate" runat="server" />
          <asp:DropDownList ID="day_dropdown" runat="server" />
          <asp:DropDownList ID="month_dropdown" runat="server" />
          <asp:DropDownList ID="year_dropdown" runat="server" />
          <asp:CustomValidator ID="invalidDate" runat="server" />
          <gw:StyledLabel ID="lbl_scheduleTime" runat="server" />
          <asp:DropDownList ID="hour_dropdown" runat="server" />
          <asp:DropDownList ID="minute_dropdown" runat="server" />
          <asp:CustomValidator ID="invalidTime" runat="server" />
          <asp:Table runat="server" ID="Table4">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server">
                <asp:DropDownList ID="retryEnabledYesNo_dropdown" runat="server" AutoPostBack="true" OnSelectedIndexChanged="retry_enabled_changed" />
                <asp:DropDownList ID="numberOfRetries_dropdown" runat="server" />
                <asp:DropDownList ID="hoursBetweenRetries_dropdown" runat="server" />
                <asp:DropDownList ID="retryWindowEnabled_dropdown" runat="server" AutoPostBack="true" OnSelectedIndexChanged="retry_window_enabled_changed" />
                <asp:DropDownList ID="windowHourStart_dropdown" runat="server" />
                <asp:DropDownList ID="windowMinuteStart_dropdown" runat="server" />
                <asp:DropDownList ID="windowHourEnd_dropdown" runat="server" />
                <asp:DropDownList ID="windowMinuteEnd_dropdown" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
