<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Administration_JobTracking_ChargebackCodesExportDownload" %>
