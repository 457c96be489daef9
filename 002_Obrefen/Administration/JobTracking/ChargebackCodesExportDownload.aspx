<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_JobTracking_ChargebackCodesExportDownload" %>
