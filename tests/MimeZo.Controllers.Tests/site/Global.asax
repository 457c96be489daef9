<%@ Application Language="C#" Inherits="MimeZo.Controllers.Tests.MvcApplication" %>
