<%@ Page Language="C#" %>
<script runat="server">
  // Test page: writes what the application's page sees of the request.
  protected void Page_Load(object sender, EventArgs e) {
    Response.Write("path=" + Request.Path + ";");
    foreach (string key in Request.QueryString.AllKeys) Response.Write("q:" + key + "=" + Request.QueryString[key] + ";");
    foreach (string key in Request.Form.AllKeys) Response.Write("f:" + key + "=" + Request.Form[key] + ";");
  }
</script>
