namespace Obrefen.Installer.Platform.Core.Features {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class WindowsFeatureNames_zh_tw {
        
        /// <summary>
        /// Created lazily on first use. Two threads racing here may each build a manager, which
        /// does no harm.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means lookups use the thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WindowsFeatureNames_zh_tw() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The resource name is spelled with a hyphen while the class uses an
                    // underscore. The two must stay as they are, or lookups will fail.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrefen.Installer.Platform.Core.Features.WindowsFeatureNames_zh-tw", typeof(WindowsFeatureNames_zh_tw).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Setting this changes the culture for every later lookup through this class,
                // across all threads.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Application Initialization」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ApplicationInit {
            get {
                // Every property below reads from the same manager and culture. A key missing from
                // the resources gives null.
                return ResourceManager.GetString("IIS_ApplicationInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Classic ASP」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ASP {
            get {
                return ResourceManager.GetString("IIS_ASP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Classic .NET」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ASPNET {
            get {
                return ResourceManager.GetString("IIS_ASPNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: .NET 4.5」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ASPNET45 {
            get {
                return ResourceManager.GetString("IIS_ASPNET45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「基本驗證」 的當地語系化字串。
        /// </summary>
        internal static string IIS_BasicAuthentication {
            get {
                return ResourceManager.GetString("IIS_BasicAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: CGI」 的當地語系化字串。
        /// </summary>
        internal static string IIS_CGI {
            get {
                return ResourceManager.GetString("IIS_CGI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Default Document」 的當地語系化字串。
        /// </summary>
        internal static string IIS_DefaultDocument {
            get {
                return ResourceManager.GetString("IIS_DefaultDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「摘要式驗證」 的當地語系化字串。
        /// </summary>
        internal static string IIS_DigestAuthentication {
            get {
                return ResourceManager.GetString("IIS_DigestAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Directory Browsing」 的當地語系化字串。
        /// </summary>
        internal static string IIS_DirectoryBrowsing {
            get {
                return ResourceManager.GetString("IIS_DirectoryBrowsing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: 靜態內容壓縮」 的當地語系化字串。
        /// </summary>
        internal static string IIS_HttpCompressionStatic {
            get {
                return ResourceManager.GetString("IIS_HttpCompressionStatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: HTTP 錯誤」 的當地語系化字串。
        /// </summary>
        internal static string IIS_HttpErrors {
            get {
                return ResourceManager.GetString("IIS_HttpErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: HTTP 記錄」 的當地語系化字串。
        /// </summary>
        internal static string IIS_HttpLogging {
            get {
                return ResourceManager.GetString("IIS_HttpLogging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS 6 Management Compatibility」 的當地語系化字串。
        /// </summary>
        internal static string IIS_IIS6ManagementCompatibility {
            get {
                return ResourceManager.GetString("IIS_IIS6ManagementCompatibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: ISAPI 擴充功能」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ISAPIExtensions {
            get {
                return ResourceManager.GetString("IIS_ISAPIExtensions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: ISAPI 篩選器」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ISAPIFilter {
            get {
                return ResourceManager.GetString("IIS_ISAPIFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Legacy Scripts」 的當地語系化字串。
        /// </summary>
        internal static string IIS_LegacyScripts {
            get {
                return ResourceManager.GetString("IIS_LegacyScripts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Legacy Snap-In Compatibility」 的當地語系化字串。
        /// </summary>
        internal static string IIS_LegacySnapIn {
            get {
                return ResourceManager.GetString("IIS_LegacySnapIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Management Console」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ManagementConsole {
            get {
                return ResourceManager.GetString("IIS_ManagementConsole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS Management Scripts and Tools」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ManagementScriptingTools {
            get {
                return ResourceManager.GetString("IIS_ManagementScriptingTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Management Service」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ManagementService {
            get {
                return ResourceManager.GetString("IIS_ManagementService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Metabase」 的當地語系化字串。
        /// </summary>
        internal static string IIS_Metabase {
            get {
                return ResourceManager.GetString("IIS_Metabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「.NET Extensibility」 的當地語系化字串。
        /// </summary>
        internal static string IIS_NetFxExtensibility {
            get {
                return ResourceManager.GetString("IIS_NetFxExtensibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「.NET 4.5 Extensibility」 的當地語系化字串。
        /// </summary>
        internal static string IIS_NetFxExtensibility45 {
            get {
                return ResourceManager.GetString("IIS_NetFxExtensibility45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Request Filtering」 的當地語系化字串。
        /// </summary>
        internal static string IIS_RequestFiltering {
            get {
                return ResourceManager.GetString("IIS_RequestFiltering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Request Monitor」 的當地語系化字串。
        /// </summary>
        internal static string IIS_RequestMonitor {
            get {
                return ResourceManager.GetString("IIS_RequestMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Server-Side Includes」 的當地語系化字串。
        /// </summary>
        internal static string IIS_ServerSideIncludes {
            get {
                return ResourceManager.GetString("IIS_ServerSideIncludes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Static Content」 的當地語系化字串。
        /// </summary>
        internal static string IIS_StaticContent {
            get {
                return ResourceManager.GetString("IIS_StaticContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「Web Server Management Tools」 的當地語系化字串。
        /// </summary>
        internal static string IIS_WebServerManagementTools {
            get {
                return ResourceManager.GetString("IIS_WebServerManagementTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: Web Server」 的當地語系化字串。
        /// </summary>
        internal static string IIS_WebServerRole {
            get {
                return ResourceManager.GetString("IIS_WebServerRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS: WebSockets Protocol」 的當地語系化字串。
        /// </summary>
        internal static string IIS_WebSockets {
            get {
                return ResourceManager.GetString("IIS_WebSockets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「Windows 驗證」 的當地語系化字串。
        /// </summary>
        internal static string IIS_WindowsAuthentication {
            get {
                return ResourceManager.GetString("IIS_WindowsAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 「IIS 6 WMI 相容性」 的當地語系化字串。
        /// </summary>
        internal static string IIS_WMICompatibility {
            get {
                return ResourceManager.GetString("IIS_WMICompatibility", resourceCulture);
            }
        }
    }
}
