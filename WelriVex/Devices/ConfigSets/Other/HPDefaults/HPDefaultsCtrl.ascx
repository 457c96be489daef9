<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Other_HPDefaults_HPDefaultsCtrl" %>
<%@ Register TagPrefix="uc" TagName="CopierDefaultsCtrl" Src="~/Devices/ConfigSets/Other/HPDefaults/CopierDefaultsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ErrorHandlingCtrl" Src="~/Devices/ConfigSets/Other/HPDefaults/ErrorHandlingCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="FileSystemDefaultsCtrl" Src="~/Devices/ConfigSets/Other/HPDefaults/FileSystemDefaultsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MediaAdministrationCtrl" Src="~/Devices/ConfigSets/Other/HPDefaults/MediaAdministrationCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PrinterDefaultsCtrl" Src="~/Devices/ConfigSets/Other/HPDefaults/PrinterDefaultsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WebServerAdministrationCtrl" Src="~/Devices/ConfigSets/Other/HPDefaults/WebServerAdministrationCtrl.ascx" %>
<uc:CopierDefaultsCtrl ID="CopierDefaultsCtrl1" runat="server" />
<uc:FileSystemDefaultsCtrl ID="FileSystemDefaultsCtrl1" runat="server" />
<uc:MediaAdministrationCtrl ID="MediaAdministrationCtrl1" runat="server" />
<uc:PrinterDefaultsCtrl ID="PrinterDefaultsCtrl1" runat="server" />
<uc:WebServerAdministrationCtrl ID="WebServerAdministrationCtrl1" runat="server" />
<uc:ErrorHandlingCtrl ID="ErrorHandlingCtrl1" runat="server" />
