<%@ Page Language="C#" %>
<script runat="server">
  // Test page: pings a port of this machine as the printer install page does (Obrefen.DotNetServiced.Ping).
  protected void Page_Load(object sender, EventArgs e) {
    Response.Write(new Obrefen.DotNetServiced.Ping().pingPort("127.0.0.1", 2000, int.Parse(Request.QueryString["port"])));
  }
</script>
