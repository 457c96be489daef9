/*
 * Registers named script and stylesheet bundles with the ASP.NET bundle table, so views can refer
 * to one virtual bundle path instead of listing each file. Each bundle maps a path such as
 * ~/bundles/jquery to one or more files under Scripts or Content. All bundles are plain Bundle
 * objects, which have no minifying transform, and optimization is switched off globally.
 */
using System.Web;
using System.Web.Optimization;

namespace XDMCWW_App
{
    public class BundleConfig
    {
        // For more information on bundling, visit http://go.microsoft.com/fwlink/?LinkId=301862
        public static void RegisterBundles(BundleCollection bundles)
        {
            // With optimizations off, rendering a bundle emits one tag per included file instead
            // of a single combined response, so files can be debugged one by one.
            BundleTable.EnableOptimizations = false; //by default the bundle will be minimified, if set to false, the original content and formatting will be preserved.

            bundles.Add(new Bundle("~/bundles/jquery").Include(
                        "~/Scripts/jquery-3.7.1.min.js"
                       ));

            // The wildcard takes every file in Scripts whose name starts with jquery.validate, so
            // validation scripts added to that folder join this bundle without a change here.
            bundles.Add(new Bundle("~/bundles/jqueryval").Include(
                "~/Scripts/jquery.validate*"));

            bundles.Add(new Bundle("~/bundles/popperJS").Include(
                "~/Scripts/umd/popper.min.js"));

            bundles.Add(new Bundle("~/bundles/bootstrapJS").Include(
                "~/Scripts/bootstrap.min.js"));

            // Style bundles keep virtual paths under ~/Content, so relative urls inside a combined
            // stylesheet still resolve against the same folder once optimization is turned on.
            bundles.Add(new Bundle("~/Content/bootstrapCSS").Include(
                     "~/Content/bootstrap.min.css"));

            bundles.Add(new Bundle("~/bundles/defaultSkinScript").Include(
                "~/Scripts/ControlsLayout.js"));

            bundles.Add(new Bundle("~/Content/defaultSkin").Include(
                     "~/Content/DefaultSkin/site.css",
                     "~/Content/DefaultSkin/Controls-Common.css"));

            // Current Kendo UI 2023.2.606 resides in XDMCWW_App -> Scripts -> kendo folder, instead of Scripts 

            bundles.Add(new Bundle("~/bundles/kendoJS").Include(
                "~/Scripts/kendo/2023.2.606/kendo.web.min.js",
                "~/Scripts/kendo/2023.2.606/kendo.all.min.js",
                "~/Scripts/kendo/2023.2.606/kendo.aspnetmvc.min.js",
                "~/Scripts/kendo/KendoLanguage.js"));

            bundles.Add(new Bundle("~/Content/kendoCSS").Include(
                      "~/Content/kendo/2023.2.606/bootstrap-main.css",
                      "~/Content/kendo/2023.2.606/default-main.css",
                      "~/Content/kendo/2023.2.606/KendoCommon.css"));

            bundles.Add(new Bundle("~/Content/fa-IconsLib").Include(
                   "~/Content/font-awesome/css/fontawesome-all.min.css"));

            bundles.Add(new Bundle("~/Content/menuCSS").Include("~/Content/menu.css"));

            bundles.Add(new Bundle("~/Content/homeCSS").Include("~/Content/home.css"));

            // Add Display Manager CSS
            bundles.Add(new Bundle("~/Content/obrefen-blue").Include("~/Content/Branding/obrefen-blue.css"));
            // Each branding stylesheet has its own one-file bundle, so a page can pull in just the
            // sheets it needs.
            bundles.Add(new Bundle("~/Content/kendo-override").Include("~/Content/Branding/kendo-override.css"));
            bundles.Add(new Bundle("~/Content/icons").Include("~/Content/Branding/font-icons/icons.css"));
            bundles.Add(new Bundle("~/Content/roboto_condensed").Include("~/Content/Branding/font-icons/roboto_condensed.css"));
        }
    }
}
