<%@ Application Inherits="TalbeDex.Global" Language="C#" %>
