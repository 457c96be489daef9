<%@ Page Language="C#" %>
<script runat="server">
  // Test page: opens the service-management connection as the XSS pages' Globals do.
  protected void Page_Load(object sender, EventArgs e) {
    XSMController.XDMConnection.CreateConnection();
  }
</script>
