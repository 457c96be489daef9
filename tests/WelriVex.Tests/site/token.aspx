<%@ Page Language="C#" %>
<script runat="server">
  // Test page: hands out an anti-forgery cookie token and form token pair.
  protected void Page_Load(object sender, EventArgs e) {
    string cookieToken, formToken;
    System.Web.Helpers.AntiForgery.GetTokens(null, out cookieToken, out formToken);
    Response.Write(cookieToken + "|" + formToken);
  }
</script>
