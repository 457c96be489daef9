using System;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Net;
using System.Web;

// This page streams resources embedded in the widgets assembly back to the client.

namespace Obrefen.Gardetra.WidgetsWeb
{
    public class ld : System.Web.UI.Page
    {
        // The version of this page.  When a request carries this version in the "lv" parameter
        // and names no resource, the combined script file all.scripts.sdi_ld_version_correct.js
        // is served instead.
        private const string ldAspxVersion = "1.10";
        
        // The widgets assembly is loaded on first use so that its embedded resources can be read.
        private static Assembly WidgetAssembly = null;
        private static string WidgetAssemblyVersion;

        // Serves the resource named in the query string.
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                bool fullyCache = true;

                // Fetch the "original" query stream
                string Resource = Page.Request.QueryString["x"];
                string ClientLDPageVersion = Page.Request.QueryString["lv"];
                string ClientWidgetVersion = Page.Request.QueryString["v"];

                // Loading through reflection is slow, so it is done only once.
                if (WidgetAssembly == null)
                {
                    // The assembly and its version are held in statics shared by all requests, so
                    // they load once per application domain.
                    WidgetAssembly = Assembly.Load("WidgetsServerControls, Version=1.*.*.*, Culture=neutral, PublicKeyToken=null");
                    // The version string comes from the widgets assembly and is compared with the
                    // "v" parameter to decide whether long-term caching applies.
                    WidgetAssemblyVersion = (string)WidgetAssembly.GetType("Obrefen.Gardetra.WidgetsServerControls.PathUtils").GetMethod("VersionNumber", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
                }

                // If no resource is named but the client sent the matching page version,
                // serve the combined script file.
                if (Resource == null && ClientLDPageVersion != null && ClientLDPageVersion == ldAspxVersion)
                    Resource = "all.scripts.sdi_ld_version_correct.js";
                else if (Resource == null)
                    return;


                // The resource is returned to the client according to the content type
                // inferred from its extension.
                // First compute the content-type.
                string ContentType = "text/plain";
                switch (Path.GetExtension(Resource).Trim().ToLower())
                {
                    case ".gif":
                        ContentType = "image/gif";
                        break;
                    case ".jpg":
                    case ".jpeg":
                        ContentType = "image/jpeg";
                        break;
                    case ".png":
                        ContentType = "image/png";
                        break;
                    case ".tiff":
                        ContentType = "image/tiff";
                        break;
                    case ".js":
                        ContentType = "text/javascript";
                        break;
                    case ".htc":
                        ContentType = "text/x-component";
                        break;
                    case ".css":
                        ContentType = "text/css";
                        break;
                    case ".html":
                    case ".htm":
                        ContentType = "text/html";
                        break;
                }

                // Tailor subsequent HTTP reponse headers as appropriate
                Page.Response.ContentType = ContentType;
                Page.Response.CacheControl = "Public";
                Page.Response.Charset = "utf-8";
                this.EnableViewState = false;

                // This test indicates whether we've already cached (at the client) a matching version
                // of the "static" widget library content.  This content, in a healthy application, should
                // rarely if ever change.
                if (ClientWidgetVersion == null || ClientWidgetVersion != WidgetAssemblyVersion || Resource.IndexOf("keep_alive.gif") != -1)
                {
                    fullyCache = false;
                }

                // If we are serving up static content (like a .png), then configure HTTP response headers
                // appropriately so that the browser may cache this content permanently (essentially),
                // eliminating the need for download or even cache status checking.
                if (fullyCache)
                {
                    // Far-future expiry lets the browser reuse the resource for a year without
                    // checking back.
                    Page.Response.Cache.SetExpires(DateTime.Now.AddYears(1));
                    // A fixed last-modified date lets the If-Modified-Since check below recognise
                    // a copy already served by this page.
                    Page.Response.Cache.SetLastModified(new DateTime(2007, 3, 4, 0, 0, 1));
                    // Public caching lets intermediate caches store the content as well.
                    Page.Response.Cache.SetCacheability(HttpCacheability.Public);
                    Page.Response.Cache.SetValidUntilExpires(true);

                    // The If-Modified-Since header is also checked explicitly.
                    string IfModifiedSince = Page.Request.Headers.Get("If-Modified-Since");
                    // Any If-Modified-Since carrying the year of the fixed date gets 304 with no
                    // body.
                    if (IfModifiedSince != null && IfModifiedSince.IndexOf("2007") != -1)
                    {
                        Page.Response.StatusCode = (int)(HttpStatusCode.NotModified);
                        // CompleteRequest ends the pipeline; the ThreadAbortException catch covers
                        // an abort raised while finishing a request early.
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                        return;
                    }
                }
                else
                {
                    // This essentially turns off all caching of this resource.
                    Page.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    Page.Response.Cache.SetValidUntilExpires(false);
                }

                // Remove the "Server: Microsoft IIS w/ ASP.Net" bit 
                Page.Response.Headers.Remove("Server");

                // Fetch the resource with the specified name.
                string FQResource = String.Format("Obrefen.Gardetra.WidgetsServerControls.Resources.Internal.{0}", Resource);
                // The resource name comes straight from the query string; a name with no matching
                // resource gives a null stream and the fault image is served instead.
                Stream resourceStream = WidgetAssembly.GetManifestResourceStream(FQResource);
                
                // For stylesheets, replace each "????" placeholder with the widget assembly version
                // so that cached references are refreshed when the version changes.
                if (ContentType == "text/css")
                {
                    using (BinaryReader reader = new BinaryReader(resourceStream))
                    {
                        byte[] cssBytes = reader.ReadBytes((int)resourceStream.Length);
                        // Each four-character placeholder takes the first four characters of the
                        // version string, so that string must be at least four characters long and
                        // single-byte.
                        for (int i = 0; i < (cssBytes.Length - 4); i++)
                        {
                            if (cssBytes[i] == '?' && cssBytes[i + 1] == '?' && cssBytes[i + 2] == '?' && cssBytes[i + 3] == '?')
                            {
                                cssBytes[i] = (byte)WidgetAssemblyVersion[0];
                                cssBytes[i + 1] = (byte)WidgetAssemblyVersion[1];
                                cssBytes[i + 2] = (byte)WidgetAssemblyVersion[2];
                                cssBytes[i + 3] = (byte)WidgetAssemblyVersion[3];
                            }
                        }
                        Page.Response.BinaryWrite(cssBytes);
                    }
                }
                else
                {
                    using (BinaryReader reader = new BinaryReader(resourceStream))
                    {
                        Page.Response.BinaryWrite(reader.ReadBytes((int)resourceStream.Length));
                    }
                }

                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
            catch (ThreadAbortException)
            {
                // Do nothing. This is expected when the request is ended early.
            }
            catch
            {
                // Any failure serves the fault icon, uncached, so the page shows a broken-resource
                // image instead of an error page.
                try
                {
                    if (WidgetAssembly == null)
                    {
                        WidgetAssembly = Assembly.Load("WidgetsServerControls, Version=1.*.*.*, Culture=neutral, PublicKeyToken=null");
                        WidgetAssemblyVersion = (string)WidgetAssembly.GetType("Obrefen.Gardetra.WidgetsServerControls.PathUtils").GetMethod("VersionNumber", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
                    }

                    Page.Response.Clear();
                    Page.Response.ContentType = "image.gif";
                    Page.Response.CacheControl = "Public";
                    Page.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    Page.Response.Cache.SetValidUntilExpires(false);
                    Page.Response.Charset = "utf-8";
                    this.EnableViewState = false;

                    // Remove the "Server: Microsoft IIS w/ ASP.Net" bit 
                    Page.Response.Headers.Remove("Server");

                    string FQResource = "Obrefen.Gardetra.WidgetsServerControls.Resources.Internal.all.images.icon_Fault.gif";
                    Stream resourceStream = WidgetAssembly.GetManifestResourceStream(FQResource);
                    using (BinaryReader reader = new BinaryReader(resourceStream))
                    {
                        Page.Response.BinaryWrite(reader.ReadBytes((int)resourceStream.Length));
                    }
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
                catch
                {
                }
            }

        }
    }
}
