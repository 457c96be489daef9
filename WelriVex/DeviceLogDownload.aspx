<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_Printers_DeviceLogDownload" %>
