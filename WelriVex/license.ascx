<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Migrated_license" %>
