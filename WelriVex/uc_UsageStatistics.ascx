<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_UsageStatistics" %>
<asp:TextBox ID="txtTargetVolume" runat="server" />
<asp:CustomValidator ID="valCounters" runat="server" />
