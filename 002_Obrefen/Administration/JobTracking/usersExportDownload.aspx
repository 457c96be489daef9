<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AdminJobTrackingUsersExportDownload" %>
