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
    internal class WindowsFeatureNames_tr_tr {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WindowsFeatureNames_tr_tr() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrefen.Installer.Platform.Core.Features.WindowsFeatureNames_tr-tr", typeof(WindowsFeatureNames_tr_tr).Assembly);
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
        ///   Ищет локализованную строку, аналогичную Uygulama Başlatma.
        /// </summary>
        internal static string IIS_ApplicationInit {
            get {
                return ResourceManager.GetString("IIS_ApplicationInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Klasik ASP.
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
        ///   Ищет локализованную строку, аналогичную Basit Kimlik Doğrulama.
        /// </summary>
        internal static string IIS_BasicAuthentication {
            get {
                return ResourceManager.GetString("IIS_BasicAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Ortak Ağ Geçidi Arabirimi (CGI).
        /// </summary>
        internal static string IIS_CGI {
            get {
                return ResourceManager.GetString("IIS_CGI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Varsayılan Belge.
        /// </summary>
        internal static string IIS_DefaultDocument {
            get {
                return ResourceManager.GetString("IIS_DefaultDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Özet Kimlik Doğrulama.
        /// </summary>
        internal static string IIS_DigestAuthentication {
            get {
                return ResourceManager.GetString("IIS_DigestAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Dizin Gözatma.
        /// </summary>
        internal static string IIS_DirectoryBrowsing {
            get {
                return ResourceManager.GetString("IIS_DirectoryBrowsing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Statik İçerik Sıkıştırma.
        /// </summary>
        internal static string IIS_HttpCompressionStatic {
            get {
                return ResourceManager.GetString("IIS_HttpCompressionStatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную HTTP Hataları.
        /// </summary>
        internal static string IIS_HttpErrors {
            get {
                return ResourceManager.GetString("IIS_HttpErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную HTTP Günlüğü Oluşturma Araçları.
        /// </summary>
        internal static string IIS_HttpLogging {
            get {
                return ResourceManager.GetString("IIS_HttpLogging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IIS 6 Yönetim Uyumluluğu.
        /// </summary>
        internal static string IIS_IIS6ManagementCompatibility {
            get {
                return ResourceManager.GetString("IIS_IIS6ManagementCompatibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную ISAPI Uzantıları.
        /// </summary>
        internal static string IIS_ISAPIExtensions {
            get {
                return ResourceManager.GetString("IIS_ISAPIExtensions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную ISAPI Filtreleri.
        /// </summary>
        internal static string IIS_ISAPIFilter {
            get {
                return ResourceManager.GetString("IIS_ISAPIFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Eski Betikler.
        /// </summary>
        internal static string IIS_LegacyScripts {
            get {
                return ResourceManager.GetString("IIS_LegacyScripts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IIS 6 Yönetim Konsolu.
        /// </summary>
        internal static string IIS_LegacySnapIn {
            get {
                return ResourceManager.GetString("IIS_LegacySnapIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Yönetim Konsolu.
        /// </summary>
        internal static string IIS_ManagementConsole {
            get {
                return ResourceManager.GetString("IIS_ManagementConsole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Yönetim Betik Arabirimi Araçları.
        /// </summary>
        internal static string IIS_ManagementScriptingTools {
            get {
                return ResourceManager.GetString("IIS_ManagementScriptingTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Yönetim Hizmeti.
        /// </summary>
        internal static string IIS_ManagementService {
            get {
                return ResourceManager.GetString("IIS_ManagementService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IIS 6 Metabase Uyumluluğu (Kullanımdan Kaldırıldı).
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
        ///   Ищет локализованную строку, аналогичную İstek Filtreleme.
        /// </summary>
        internal static string IIS_RequestFiltering {
            get {
                return ResourceManager.GetString("IIS_RequestFiltering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную İstek İzleme.
        /// </summary>
        internal static string IIS_RequestMonitor {
            get {
                return ResourceManager.GetString("IIS_RequestMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Sunucu Tarafı Eklemeleri.
        /// </summary>
        internal static string IIS_ServerSideIncludes {
            get {
                return ResourceManager.GetString("IIS_ServerSideIncludes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Statik İçerik.
        /// </summary>
        internal static string IIS_StaticContent {
            get {
                return ResourceManager.GetString("IIS_StaticContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Web Sunucu Yönetimi Araçları.
        /// </summary>
        internal static string IIS_WebServerManagementTools {
            get {
                return ResourceManager.GetString("IIS_WebServerManagementTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Web Sunucusu.
        /// </summary>
        internal static string IIS_WebServerRole {
            get {
                return ResourceManager.GetString("IIS_WebServerRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную WebSocket Protokolü Uyumluluğu.
        /// </summary>
        internal static string IIS_WebSockets {
            get {
                return ResourceManager.GetString("IIS_WebSockets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную Windows Kimlik Doğrulaması.
        /// </summary>
        internal static string IIS_WindowsAuthentication {
            get {
                return ResourceManager.GetString("IIS_WindowsAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, аналогичную IIS 6 WMI Uyumluluğu.
        /// </summary>
        internal static string IIS_WMICompatibility {
            get {
                return ResourceManager.GetString("IIS_WMICompatibility", resourceCulture);
            }
        }
    }
}
