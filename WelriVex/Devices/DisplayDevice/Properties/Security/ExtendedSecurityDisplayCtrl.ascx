<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Security_ExtendedSecurityDisplayCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="_LblRETRIEVED" runat="server" />
<gw:StyledLabel ID="_LblLastSucessfulRetrival" runat="server" />
<gw:StyledLabel ID="_LblAUTHENTICATION" runat="server" />
<gw:StyledLabel ID="_LblImageOverwriteImmediate" runat="server" />
<gw:StyledLabel ID="_LblImageOverwriteStandard" runat="server" />
<gw:StyledLabel ID="_LblImageOverwriteFull" runat="server" />
<gw:StyledLabel ID="_lblDiskoverwriteFrequency" runat="server" />
<gw:StyledLabel ID="_lblImageOverwriteDayOfWeek" runat="server" />
<gw:StyledLabel ID="_lblImageoverwriteDayOfMonth" runat="server" />
<gw:StyledLabel ID="_lblImageOverwriteTime" runat="server" />
<gw:StyledLabel ID="_LblHttp" runat="server" />
<gw:StyledLabel ID="_lblHttpPortnumber" runat="server" />
<gw:StyledLabel ID="_LblSSL" runat="server" />
<gw:StyledLabel ID="_lblsslPortnumber" runat="server" />
<gw:StyledLabel ID="_Lblpop3" runat="server" />
<gw:StyledLabel ID="_LblPOP3SERVER" runat="server" />
