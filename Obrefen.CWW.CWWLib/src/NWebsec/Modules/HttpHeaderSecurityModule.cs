using System;
using System.Web;
using NWebsec.Helpers;

namespace NWebsec.Modules
{
    public class HttpHeaderSecurityModule : IHttpModule
    {
        private readonly RedirectValidationHelper _redirectValidationHelper;

        public HttpHeaderSecurityModule()
        {
            // One helper per module instance, reused for every request the module handles.
            _redirectValidationHelper = new RedirectValidationHelper();
        }

        public void Init(HttpApplication app)
        {
            // EndRequest runs after the handler, so the check sees the response as finally
            // written.
            app.EndRequest += app_EndRequest;
        }

        private void app_EndRequest(object sender, EventArgs e)
        {
            var application = (HttpApplication)sender;
            var httpContext = new HttpContextWrapper(application.Context);

            _redirectValidationHelper.ValidateIfRedirect(httpContext);
        }

        public void Dispose()
        {
        }
    }
}
