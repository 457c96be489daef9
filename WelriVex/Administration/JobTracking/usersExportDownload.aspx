<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.AdminJobTrackingUsersExportDownload" %>
