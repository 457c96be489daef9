<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Group_GroupDisplayCtrl" %>

