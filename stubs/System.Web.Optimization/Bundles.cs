// Stand-in for Microsoft ASP.NET Web Optimization (System.Web.Optimization.dll, not served): bundles
// (a virtual path standing for a list of files), the application's bundle table and its switch.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Web.Optimization
{
    /// <summary>A virtual path (e.g. "~/bundles/jquery") standing for the files included in it, in order.</summary>
    public class Bundle
    {
        private readonly List<string> includes = new List<string>();

        public Bundle(string virtualPath)
        {
            if (virtualPath == null || !virtualPath.StartsWith("~/", StringComparison.Ordinal))
                throw new ArgumentException("A bundle's virtual path must start with ~/.", "virtualPath");
            Path = virtualPath;
        }

        public string Path { get; private set; }

        /// <summary>The included application-relative paths or patterns (a '*' in the file name part).</summary>
        public IList<string> IncludedVirtualPaths { get { return includes.AsReadOnly(); } }

        public virtual Bundle Include(params string[] virtualPaths)
        {
            foreach (string path in virtualPaths)
            {
                if (path == null || !path.StartsWith("~/", StringComparison.Ordinal))
                    throw new ArgumentException("Only application relative URLs (~/url) are allowed.", "virtualPaths");
                includes.Add(path);
            }
            return this;
        }
    }

    /// <summary>The bundles of an application, one a virtual path.</summary>
    public class BundleCollection : IEnumerable<Bundle>
    {
        private readonly Dictionary<string, Bundle> bundles = new Dictionary<string, Bundle>(StringComparer.OrdinalIgnoreCase);

        public int Count { get { return bundles.Count; } }

        /// <summary>Adds a bundle; one with the same virtual path is replaced.</summary>
        public void Add(Bundle bundle)
        {
            if (bundle == null) throw new ArgumentNullException("bundle");
            bundles[bundle.Path] = bundle;
        }

        public Bundle GetBundleFor(string bundleVirtualPath)
        {
            Bundle bundle;
            return bundles.TryGetValue(bundleVirtualPath, out bundle) ? bundle : null;
        }

        public IEnumerator<Bundle> GetEnumerator() { return bundles.Values.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The application's bundle table.</summary>
    public static class BundleTable
    {
        private static readonly BundleCollection bundles = new BundleCollection();

        public static BundleCollection Bundles { get { return bundles; } }

        /// <summary>Whether the bundles are served combined and minified (false: the files as they are).</summary>
        public static bool EnableOptimizations { get; set; }
    }

    /// <summary>
    /// The library's start code. The real one hooks its bundle-serving module into the pipeline once;
    /// this stand-in serves no bundle URLs (pages link the files themselves), so starting only marks
    /// the table as started, once.
    /// </summary>
    public static class PreApplicationStartCode
    {
        public static bool Started { get; private set; }

        public static void Start()
        {
            if (Started) return;
            Started = true;
        }
    }
}
