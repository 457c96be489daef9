namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.Configuration;
	using System.Reflection;
	using System.Web.UI;

	/// <summary>
	/// Translation of widget texts (string ids such as SDE_...): by the page when it implements
	/// ILangInfo, else by the class and static method named in the LanguageTranslation appSettings.
	/// A text with no translation is returned as it is.
	/// </summary>
	internal class TranslateText {
		private static MethodInfo configuredMethod;
		private static bool configuredMethodRead;

		public static string getTranslation(Control ctl, string text) {
			if (text == null || text.Length == 0) return text;
			string translation = null;
			ILangInfo lang = (ctl == null) ? null : ctl.Page as ILangInfo;
			if (lang != null) {
				translation = lang.getString(text);
			}
			else {
				MethodInfo method = ConfiguredMethod();
				if (method != null) translation = (string)method.Invoke(null, new object[] { text });
			}
			return (translation == null || translation.Length == 0) ? text : translation;
		}
		public static string getUnencodedTranslation(Control ctl, string text) {
			return getTranslation(ctl, text);
		}
		public static string getEncodedTranslation(Control ctl, string text) {
			return HtmlEncoding.HtmlEncode_Normal(getTranslation(ctl, text));
		}
		public static string getTooltipTranslation(Control ctl, string text) {
			return HtmlEncoding.HtmlEncode_Double(getTranslation(ctl, text));
		}
		/// <summary>The wait text translated, or the configured "Please Wait" text where it is empty.</summary>
		public static string getPleaseWaitTranslation(Control ctl, string waitText) {
			if (waitText == null || waitText.Length == 0) waitText = WidgetWithSkin.Static_TextForPleaseWait;
			return HtmlEncoding.HtmlEncode_Normal(getTranslation(ctl, waitText));
		}

		private static MethodInfo ConfiguredMethod() {
			if (!configuredMethodRead) {
				string assemblyName = ConfigurationManager.AppSettings[GlobalConstants.configurationFileLanguageTranslationAssembly];
				string className = ConfigurationManager.AppSettings[GlobalConstants.configurationFileLanguageTranslationClass];
				string methodName = ConfigurationManager.AppSettings[GlobalConstants.configurationFileLanguageTranslationMethod];
				if (methodName == null || methodName.Length == 0) methodName = GlobalConstants.defaultLanguageTranslationMethod;
				if (assemblyName != null && assemblyName.Length > 0 && className != null && className.Length > 0) {
					Type type = Assembly.Load(assemblyName).GetType(className, true);
					configuredMethod = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(string) }, null);
				}
				configuredMethodRead = true;
			}
			return configuredMethod;
		}
	}
}
