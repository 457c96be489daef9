namespace Obrefen.Installer.Platform.Core.Features {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр. Этот класс создан
    ///   автоматически при помощи такого средства, как ResGen или Visual Studio.
    ///   Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите
    ///   ResGen с параметром /str или заново постройте свой проект VS.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class WindowsFeatureNames_sv_sv {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WindowsFeatureNames_sv_sv() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrefen.Installer.Platform.Core.Features.WindowsFeatureNames_sv-sv", typeof(WindowsFeatureNames_sv_sv).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Programinitiering.
        /// </summary>
        internal static string IIS_ApplicationInit {
            get {
                return ResourceManager.GetString("IIS_ApplicationInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Klassisk ASP.
        /// </summary>
        internal static string IIS_ASP {
            get {
                return ResourceManager.GetString("IIS_ASP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную ASP.NET.
        /// </summary>
        internal static string IIS_ASPNET {
            get {
                return ResourceManager.GetString("IIS_ASPNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную ASP.NET.
        /// </summary>
        internal static string IIS_ASPNET45 {
            get {
                return ResourceManager.GetString("IIS_ASPNET45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Grundläggande autentisering.
        /// </summary>
        internal static string IIS_BasicAuthentication {
            get {
                return ResourceManager.GetString("IIS_BasicAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Gemensamt gränssnitt för genvägsprogram (CGI).
        /// </summary>
        internal static string IIS_CGI {
            get {
                return ResourceManager.GetString("IIS_CGI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Standarddokument.
        /// </summary>
        internal static string IIS_DefaultDocument {
            get {
                return ResourceManager.GetString("IIS_DefaultDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Extraherad autentisering.
        /// </summary>
        internal static string IIS_DigestAuthentication {
            get {
                return ResourceManager.GetString("IIS_DigestAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Bläddring i katalog.
        /// </summary>
        internal static string IIS_DirectoryBrowsing {
            get {
                return ResourceManager.GetString("IIS_DirectoryBrowsing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Statisk komprimering.
        /// </summary>
        internal static string IIS_HttpCompressionStatic {
            get {
                return ResourceManager.GetString("IIS_HttpCompressionStatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную HTTP-fel.
        /// </summary>
        internal static string IIS_HttpErrors {
            get {
                return ResourceManager.GetString("IIS_HttpErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную HTTP-loggningsverktyg.
        /// </summary>
        internal static string IIS_HttpLogging {
            get {
                return ResourceManager.GetString("IIS_HttpLogging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IIS 6-hanteringskompatibilitet.
        /// </summary>
        internal static string IIS_IIS6ManagementCompatibility {
            get {
                return ResourceManager.GetString("IIS_IIS6ManagementCompatibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную ISAPI-tillägg.
        /// </summary>
        internal static string IIS_ISAPIExtensions {
            get {
                return ResourceManager.GetString("IIS_ISAPIExtensions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную ISAPI-filter.
        /// </summary>
        internal static string IIS_ISAPIFilter {
            get {
                return ResourceManager.GetString("IIS_ISAPIFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Äldre skript för ASP.NET.
        /// </summary>
        internal static string IIS_LegacyScripts {
            get {
                return ResourceManager.GetString("IIS_LegacyScripts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Snap-in-modul för IIS 6-hantering.
        /// </summary>
        internal static string IIS_LegacySnapIn {
            get {
                return ResourceManager.GetString("IIS_LegacySnapIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Hanteringskonsol.
        /// </summary>
        internal static string IIS_ManagementConsole {
            get {
                return ResourceManager.GetString("IIS_ManagementConsole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Hanteringsverktyg för skript.
        /// </summary>
        internal static string IIS_ManagementScriptingTools {
            get {
                return ResourceManager.GetString("IIS_ManagementScriptingTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Hanteringstjänst.
        /// </summary>
        internal static string IIS_ManagementService {
            get {
                return ResourceManager.GetString("IIS_ManagementService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IIS 6 Metabase-kompatibilitet (inaktuell).
        /// </summary>
        internal static string IIS_Metabase {
            get {
                return ResourceManager.GetString("IIS_Metabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную .NET Extensibility.
        /// </summary>
        internal static string IIS_NetFxExtensibility {
            get {
                return ResourceManager.GetString("IIS_NetFxExtensibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную .NET Extensibility.
        /// </summary>
        internal static string IIS_NetFxExtensibility45 {
            get {
                return ResourceManager.GetString("IIS_NetFxExtensibility45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Begäran om filtrering.
        /// </summary>
        internal static string IIS_RequestFiltering {
            get {
                return ResourceManager.GetString("IIS_RequestFiltering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Övervakningstjänst för begäran.
        /// </summary>
        internal static string IIS_RequestMonitor {
            get {
                return ResourceManager.GetString("IIS_RequestMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Svarta filer på serversidan.
        /// </summary>
        internal static string IIS_ServerSideIncludes {
            get {
                return ResourceManager.GetString("IIS_ServerSideIncludes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Statiskt innehåll.
        /// </summary>
        internal static string IIS_StaticContent {
            get {
                return ResourceManager.GetString("IIS_StaticContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Verktyg för webbserverhantering.
        /// </summary>
        internal static string IIS_WebServerManagementTools {
            get {
                return ResourceManager.GetString("IIS_WebServerManagementTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Webbserver.
        /// </summary>
        internal static string IIS_WebServerRole {
            get {
                return ResourceManager.GetString("IIS_WebServerRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную WebSocket-protokollets kompatibilitet.
        /// </summary>
        internal static string IIS_WebSockets {
            get {
                return ResourceManager.GetString("IIS_WebSockets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Windows-autentisering.
        /// </summary>
        internal static string IIS_WindowsAuthentication {
            get {
                return ResourceManager.GetString("IIS_WindowsAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IIS 6 WMI-kompatibilitet.
        /// </summary>
        internal static string IIS_WMICompatibility {
            get {
                return ResourceManager.GetString("IIS_WMICompatibility", resourceCulture);
            }
        }
    }
}
