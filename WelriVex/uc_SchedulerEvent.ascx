<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_SchedulerEvent" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Head ID="headTitle" runat="server">
<gw:StyledButton ID="runNowButton" runat="server" Action="Event" />
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Table runat="server"><asp:TableRow ID="trUseParent" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radUseParent" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trUseSystemDefault" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radUseSystemDefault" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="notScheduledRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radNever" runat="server" />
<gw:StyledLabel ID="lblNotScheduled" runat="server" />
<asp:RadioButton ID="radEvery" runat="server" />
<gw:StyledLabel ID="lblInterval" runat="server" />
<div id="IntervalSection" runat="server"></div>
<asp:DropDownList ID="selInterval" runat="server" />
<asp:TextBox ID="txtInterval" runat="server" />
<asp:CustomValidator ID="valInterval" runat="server" />
<asp:DropDownList ID="selIntervalUnits" runat="server" />
<gw:StyledLabel ID="lblIntervalUnits" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trNextScheduledDate" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lblScheduledDate" runat="server" />
<asp:DropDownList ID="selNextDateDay" runat="server" />
<asp:DropDownList ID="selNextDateMonth" runat="server" />
<asp:DropDownList ID="selNextDateYear" runat="server" />
<asp:CustomValidator ID="valNextDate" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trNextScheduledTime" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lblScheduledTime" runat="server" />
<asp:DropDownList ID="selNextTimeHour" runat="server" />
<asp:DropDownList ID="selNextTimeMinute" runat="server" />
<asp:CustomValidator ID="valNextTime" runat="server" />
<asp:PlaceHolder ID="additionalContentPlaceholder" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="footNote" runat="server">
<gw:BoundBox_Foot_Note ID="noteLabel" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
