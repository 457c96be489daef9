<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrintControlQuotaInfo" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="mCurrentPeriod" runat="server" />
<gw:StyledLabel ID="mDuration" runat="server" />
<gw:StyledLabel ID="mRemaining" runat="server" />
