<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.JobAccountingEnablementInfo" %>
<!DOCTYPE html>
<html>
<head><title>Job Accounting</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
