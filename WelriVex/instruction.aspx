<%@ Page Language="C#" AutoEventWireup="true" Inherits="Administration_MobilePrint_instruction" %>
<!DOCTYPE html>
<html>
<head><title>instruction</title></head>
<body></body>
</html>
