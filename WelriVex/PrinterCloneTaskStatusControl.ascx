<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrinterCloneTaskStatusControl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="lbl_CloneNameValue" runat="server" />
<gw:StyledLabel ID="lbl_StatusValue" runat="server" />
<gw:StyledLabel ID="lbl_lastDateRunValue" runat="server" />
<gw:StyledLabel ID="lbl_CreatedDateValue" runat="server" />
<gw:StyledLabel ID="lbl_UserNameValue" runat="server" />
<gw:StyledLabel ID="lbl_DeletedValue" runat="server" />
<gw:StyledLabel ID="lbl_Progress" runat="server" />
<gw:ProgressIndicator ID="progressBar" runat="server" />
<gw:Spacer ID="prg_Spacer1" runat="server" />
<gw:StyledLabel ID="lbl_CurrentTotal" runat="server" />
<gw:StyledLabel ID="lbl_CurrentTotalValue" runat="server" />
<gw:Spacer ID="prg_Spacer2" runat="server" />
<gw:StyledLabel ID="lbl_Refresh" runat="server" />
