<%@ WebService Language="C#" Class="JBAValidationService" %>
