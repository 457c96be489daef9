<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.Gardetra.WidgetsWeb.ld" %>
