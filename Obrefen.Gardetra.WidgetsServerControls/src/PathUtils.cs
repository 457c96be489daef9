using System;
using System.Web;
using System.Configuration;
using System.Reflection;

namespace Obrefen.Gardetra.WidgetsServerControls
{

    //==========================================================================
    //==========================================================================

    /// <summary>
    /// 
    /// Path Utils
    /// 
    /// Centralized location where all of our needs referring to paths are 
    /// managed.  New as of 5/11/07.
    /// 
    /// </summary>
    /// 
    internal class PathUtils
    {

        //
        // members
        //

        private static string _physicalApplicationPath = null;
        private static string _applicationPath = null;
        private static string _configurationAssetPath = null;
        private static string _applicationAssetPath = null;
        private static string _applicationPhysicalPath = null;
        private static string _versionNumber = null;

        //
        // methods
        //

        public static string PhysicalApplicationPath()
        {
            // Every value in this class is computed on the first call and then cached in a static
            // for the AppDomain. In design mode the request paths are empty strings.
            if (_physicalApplicationPath == null)
            {
                if (DesignerUtils.InDesignMode)
                    _physicalApplicationPath = "";
                else
                    _physicalApplicationPath = HttpContext.Current.Request.PhysicalApplicationPath;
            }

            return _physicalApplicationPath;
        }

        public static string ApplicationPath()
        {
            if (_applicationPath == null)
            {
                if (DesignerUtils.InDesignMode)
                    _applicationPath = "";
                else
                    _applicationPath = HttpContext.Current.Request.ApplicationPath;
            }

            return _applicationPath;
        }

        public static string ConfigurationAssetPath()
        {
            if (_configurationAssetPath == null)
            {
                _configurationAssetPath = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.AssetPath"];
                // The default has no leading slash because it is appended after the application
                // path.
                if (_configurationAssetPath == null)
                    _configurationAssetPath = "widgets/";
            }
            return _configurationAssetPath;
        }

        public static string ApplicationAssetPath()
        {
            if (_applicationAssetPath == null)
            {
                // The path is lowercased and ends in exactly one slash. For example, "/" stays "/"
                // and "/App" becomes "/app/", so with the default setting the result is
                // "/app/widgets/".
                _applicationAssetPath = ApplicationPath().ToLower();
                _applicationAssetPath += "/";
                _applicationAssetPath = _applicationAssetPath.Replace("//", "/");
                _applicationAssetPath += ConfigurationAssetPath();
            }

            return _applicationAssetPath;
        }

        public static string ApplicationPhysicalPath()
        {
            if (_applicationPhysicalPath == null)
            {
                _applicationPhysicalPath = PhysicalApplicationPath();
                _applicationPhysicalPath += ConfigurationAssetPath();
            }

            return _applicationPhysicalPath;
        }
        
        //
        // Version Number
        //
        // This assumes: filever="1.0.1.2" -- This code picks the last four digits from any 
        // "1.0.1.2", "1.0.633.2", or "1.0.1.5.2". Any X.Y.0.1 somewhere it just removes. Then
        // pads back to 4 digits. So, you get: 0oo0, D.ddd, D.000.Ddd, D.DDd.0.Ddd
        //
        public static string VersionNumber()
        {
            if (_versionNumber == null)
            {
                // The assembly must carry an AssemblyFileVersion attribute, or indexing the empty
                // array throws.
                _versionNumber = ((AssemblyFileVersionAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true)[0]).Version;
                _versionNumber = _versionNumber.Replace(".0.0.", "");
                _versionNumber = _versionNumber.Replace(".0.", "");
                _versionNumber = _versionNumber.Replace(".", "");
                if (_versionNumber.Length > 4)
                {
                    _versionNumber = _versionNumber.Substring(_versionNumber.Length - 4, 4);
                }
                while (_versionNumber.Length < 4)
                {
                    _versionNumber = "0" + _versionNumber;
                }
            }
            return _versionNumber;
        }

        public static string GetTildaPath(string path)
        {
            // Only paths that start with "~/" and have something after it are expanded. A bare
            // "~/" and all other paths are only quote-escaped. A null path throws.
            if (path.Length > 2 && path.StartsWith("~/"))
            {
                string fulluri = null;
                fulluri = ApplicationPath();
                fulluri += path.Substring(1);
                // Joining "/" and "/img/a.png" gives "//img/a.png", which collapses to
                // "/img/a.png". Any other doubled slash in the path is collapsed too.
                fulluri = fulluri.Replace("//", "/");
                return HtmlEncoding.EscapeSingleQuotes(fulluri);
            }
            else
            {
                return HtmlEncoding.EscapeSingleQuotes(path);
            }
        }
    }
}
