<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_DiskOverwrite_SchedOverwriteCtrl" %>

