<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_actions_generic" %>
