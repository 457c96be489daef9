namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.Configuration;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Base class of every widget: the skin, the asset paths and the application-wide settings
	/// (appSettings keys and defaults from GlobalConstants), shared by the widgets.
	/// </summary>
	[ParseChildren(false)]
	public abstract class WidgetWithSkin : WebControl {
		/// <summary>True until OnInit, i.e. while the markup's attributes are being set.</summary>
		protected internal bool beforeInit = true;

		// Application-wide spacer values, read once from appSettings by the widgets.
		protected internal static bool gotBottomSpacer = false;
		protected internal static Unit varBottomSpacer = new Unit(GlobalConstants.defaultBottomSpacer);
		protected internal static bool gotFootNoteSpacer = false;
		protected internal static Unit varFootNoteSpacer = new Unit(GlobalConstants.defaultFootNoteSpacer);

		/// <summary>Skin last stored in the registry by a SkinSelector (AllowRegistryAccess).</summary>
		protected internal static string varRegistrySkin = null;

		protected WidgetWithSkin() : base(HtmlTextWriterTag.Span) {
		}

		protected override void OnInit(EventArgs e) {
			base.OnInit(e);
			beforeInit = false;
		}

		#region Settings
		private static string Setting(string key) {
			return ConfigurationManager.AppSettings[key];
		}
		private static bool BoolSetting(string key, bool defaultValue) {
			string s = Setting(key);
			return (s == null || s.Length == 0) ? defaultValue : Convert.ToBoolean(s);
		}
		private static int IntSetting(string key, int defaultValue) {
			string s = Setting(key);
			return (s == null || s.Length == 0) ? defaultValue : Convert.ToInt32(s);
		}
		private static string TextSetting(string key1, string key2, string defaultValue) {
			string s = Setting(key1);
			if (s == null || s.Length == 0) s = Setting(key2);
			return (s == null || s.Length == 0) ? defaultValue : s;
		}
		private static T EnumSetting<T>(string key, T defaultValue) where T : struct {
			string s = Setting(key);
			return (s == null || s.Length == 0) ? defaultValue : (T)Enum.Parse(typeof(T), s, true);
		}

		public static bool HtmlComments { get { return BoolSetting(GlobalConstants.configurationFileHtmlCommentsKey, GlobalConstants.defaultHtmlComments); } }
		public static bool Internal_AllowRegistryAccess { get { return BoolSetting(GlobalConstants.configurationFileAllowRegistryAccessKey, GlobalConstants.defaultAllowRegistryAccess); } }
		public static bool Internal_ExpandHtcBehaviors { get { return BoolSetting(GlobalConstants.configurationFileExpandHtcBehaviorsKey, GlobalConstants.defaultExpandHtcBehaviors); } }
		public static bool Internal_StyledLabelIgnoreBlanks { get { return BoolSetting(GlobalConstants.configurationFileStyledLabelIgnoreBlanksKey, GlobalConstants.defaultStyledLabelIgnoreBlanks); } }
		public static bool Internal_RemainVisibleAfterPostback { get { return BoolSetting(GlobalConstants.configurationFileRemainVisibleAfterPostbackKey, GlobalConstants.defaultRemainVisibleAfterPostback); } }
		public static bool Internal_DefaultStyledLabelViewState { get { return BoolSetting(GlobalConstants.configurationFileDefaultStyledLabelViewStateKey, GlobalConstants.defaultDefaultStyledLabelViewState); } }
		public static HrefPlaceholderType Internal_HrefPlaceholderOnAnchorTags { get { return EnumSetting(GlobalConstants.configurationFileHrefPlaceholderOnAnchorTagsKey, GlobalConstants.defaultHrefPlaceholderOnAnchorTags); } }
		public static IconSetType Static_IconSet { get { return EnumSetting(GlobalConstants.configurationFileIconSetKey, GlobalConstants.defaultIconSet); } }
		public static ObrefenLogoAttributionType Static_ObrefenLogoAttribution { get { return EnumSetting(GlobalConstants.configurationFileObrefenLogoAttributionKey, GlobalConstants.defaultObrefenLogoAttribution); } }
		public static string Static_TextForGo { get { return TextSetting(GlobalConstants.configurationFileTextForGoKey1, GlobalConstants.configurationFileTextForGoKey2, GlobalConstants.defaultTextForGo); } }
		public static string Static_TextForPleaseWait { get { return TextSetting(GlobalConstants.configurationFileTextForPleaseWaitKey1, GlobalConstants.configurationFileTextForPleaseWaitKey2, GlobalConstants.defaultTextForPleaseWait); } }
		public static string Static_TextForOf { get { return TextSetting(GlobalConstants.configurationFileTextForOfKey1, GlobalConstants.configurationFileTextForOfKey2, GlobalConstants.defaultTextForOf); } }
		public static string Static_TextForCharSearchTip { get { return TextSetting(GlobalConstants.configurationFileTextForCharSearchTipKey1, GlobalConstants.configurationFileTextForCharSearchTipKey2, GlobalConstants.defaultTextForCharSearchTip); } }

		public bool Internal_DoHtmlEncoding { get { return BoolSetting(GlobalConstants.configurationFileDoHtmlEncodingKey, GlobalConstants.defaultDoHtmlEncoding); } }
		public bool Internal_DisplayPreloadedImages { get { return BoolSetting(GlobalConstants.configurationFileDisplayPreloadedImagesKey, GlobalConstants.defaultDisplayPreloadedImages); } }
		public bool Internal_HideImagesOnTabs { get { return BoolSetting(GlobalConstants.configurationFileHideImagesOnTabsKey, GlobalConstants.defaultHideImagesOnTabs); } }
		public bool Internal_HideImagesOnAccordion { get { return BoolSetting(GlobalConstants.configurationFileHideImagesOnAccordionKey, GlobalConstants.defaultHideImagesOnAccordion); } }
		public bool Internal_DefaultDisplayLogoInFooter { get { return BoolSetting(GlobalConstants.configurationFileDefaultDisplayLogoInFooterKey, GlobalConstants.defaultDefaultDisplayLogoInFooter); } }
		public bool Internal_DefaultCenteredFooter { get { return BoolSetting(GlobalConstants.configurationFileDefaultCenteredFooterKey, GlobalConstants.defaultDefaultCenteredFooter); } }
		public bool Internal_PopupScrollBars { get { return BoolSetting(GlobalConstants.configurationFilePopupScrollBarsKey, GlobalConstants.defaultPopupScrollBars); } }
		public BoxSurroundType Internal_DefaultBoxType { get { return EnumSetting(GlobalConstants.configurationFileDefaultBoxTypeKey, GlobalConstants.defaultDefaultBoxType); } }
		public NewWindowForURLsType Internal_DefaultNewWindowForURLs { get { return EnumSetting(GlobalConstants.configurationFileDefaultNewWindowForURLsKey, GlobalConstants.defaultDefaultNewWindowForURLs); } }
		public ModalPreferenceType Internal_PopupModalPreference { get { return EnumSetting(GlobalConstants.configurationFilePopupModalPreferenceKey, GlobalConstants.defaultPopupModalPreference); } }
		public CollapseItemsType Internal_LeftNavCollapseUnusedItems { get { return EnumSetting(GlobalConstants.configurationFileLeftNavCollapseUnusedItemsKey, GlobalConstants.defaultLeftNavCollapseUnusedItems); } }
		public string Internal_GlobalJavaScriptFunctionNameCalledOnItemChange { get { string s = Setting(GlobalConstants.configurationFileJavaScriptFunctionNameCalledOnItemChangeKey); return s ?? GlobalConstants.defaultJavaScriptFunctionNameCalledOnItemChange; } }
		public string Internal_GlobalJavaScriptFunctionNameCalledOnSubItemChange { get { string s = Setting(GlobalConstants.configurationFileJavaScriptFunctionNameCalledOnSubItemChangeKey); return s ?? GlobalConstants.defaultJavaScriptFunctionNameCalledOnSubItemChange; } }

		// Skin-dependent look settings: "Obrefen.Gardetra.WidgetsServerControls.<name>" in appSettings,
		// else the GlobalConstants default (light regions where there is none).
		private const string settingsPrefix = "Obrefen.Gardetra.WidgetsServerControls.";
		public bool InternalSettings_RegionDark { get { return BoolSetting(settingsPrefix + "RegionDark", false); } }
		public bool InternalSettings_CmdButtonDefaultSelectable_Dark { get { return BoolSetting(settingsPrefix + "CmdButtonDefaultSelectable_Dark", false); } }
		public bool InternalSettings_CmdButtonDefaultOver_Dark { get { return BoolSetting(settingsPrefix + "CmdButtonDefaultOver_Dark", false); } }
		public bool InternalSettings_CmdButtonSelectable_Dark { get { return BoolSetting(settingsPrefix + "CmdButtonSelectable_Dark", false); } }
		public bool InternalSettings_CmdButtonOver_Dark { get { return BoolSetting(settingsPrefix + "CmdButtonOver_Dark", false); } }
		public bool InternalSettings_BoxButtonSelectable_Dark { get { return BoolSetting(settingsPrefix + "BoxButtonSelectable_Dark", false); } }
		public bool InternalSettings_BoxButtonOver_Dark { get { return BoolSetting(settingsPrefix + "BoxButtonOver_Dark", false); } }
		public bool InternalSettings_BoundBoxShadow { get { return BoolSetting(settingsPrefix + "BoundBoxShadow", GlobalConstants.default_BoundBoxShadow); } }
		public bool InternalSettings_BoundBoxHideUnderlineOnClose { get { return BoolSetting(settingsPrefix + "BoundBoxHideUnderlineOnClose", GlobalConstants.default_BoundBoxHideUnderlineOnClose); } }
		public int InternalSettings_TabNav_LeftIndent_Normal { get { return IntSetting(settingsPrefix + "TabNav_LeftIndent_Normal", GlobalConstants.default_TabNav_LeftIndent_Normal); } }
		public int InternalSettings_TabNav_LeftIndent_Top { get { return IntSetting(settingsPrefix + "TabNav_LeftIndent_Top", GlobalConstants.default_TabNav_LeftIndent_Top); } }
		public bool InternalSettings_TabNav_LeftSeperator { get { return BoolSetting(settingsPrefix + "TabNav_LeftSeperator", GlobalConstants.default_TabNav_LeftSeperator); } }
		public bool InternalSettings_UsePointerTriangle { get { return BoolSetting(settingsPrefix + "UsePointerTriangle", GlobalConstants.default_UsePointerTriangle); } }
		/// <summary>Whether the given page region is dark in the skin ("...RegionDark.PageFooter" etc.).</summary>
		public bool Internal_RegionDark(PageRegionType region) {
			return BoolSetting(settingsPrefix + "RegionDark." + region.ToString(), InternalSettings_RegionDark);
		}
		#endregion

		#region Skin and asset paths
		/// <summary>
		/// The skin: the page's (ISkinInfo), else the user's cookie, else the registry's (when
		/// AllowRegistryAccess), else the configured one, else the default design skin.
		/// </summary>
		public virtual string Skin {
			get {
				string skin = null;
				if (Page is ISkinInfo) skin = ((ISkinInfo)Page).getSkin();
				if ((skin == null || skin.Length == 0) && HttpContext.Current != null) {
					HttpCookie cookie = HttpContext.Current.Request.Cookies[PathUtils.ApplicationPath() + GlobalConstants.cookieSkinName];
					if (cookie != null) skin = cookie.Value;
				}
				if ((skin == null || skin.Length == 0) && Internal_AllowRegistryAccess) skin = varRegistrySkin;
				if (skin == null || skin.Length == 0) skin = Setting(GlobalConstants.configurationFileSkinKey);
				if (skin == null || skin.Length == 0) skin = GlobalConstants.defaultDesignSkin;
				return skin;
			}
		}

		// The widgets' images are resources of this assembly, served by the application's ld.aspx
		// (in the asset folder) as "?x=<resource name>", e.g. all.images.icon_Fault.gif.
		private static string ResourcePath(string folder) { return PathUtils.ApplicationAssetPath() + "ld.aspx?x=" + folder; }
		public static string Static_CommonImagePath(Control ctl) { return ResourcePath("all.images."); }
		public static string Static_CommonIconPath(Control ctl) { return ResourcePath("all.images."); }
		public static string Static_IconBasePath(Control ctl) { return ResourcePath("all.images."); }

		public string Internal_CommonImagePath { get { return Static_CommonImagePath(this); } }
		public string Internal_IconBasePath { get { return Static_IconBasePath(this); } }
		public string Internal_Icon16Path { get { return Static_CommonIconPath(this); } }
		public string Internal_IndicatorPath { get { return ResourcePath("all.images."); } }
		public string Internal_ImagePath { get { return ResourcePath(Skin + ".images."); } }
		#endregion

		#region Rights and visibility overrides
		/// <summary>The page may replace the control's RightsString (IRightsOverrideInfo).</summary>
		protected internal void ReadRightsOverride() {
			if (this is IWidgetRightsAware && Page is IRightsOverrideInfo) {
				string s = ((IRightsOverrideInfo)Page).rightsStringOverride(this);
				if (s != null) ((IWidgetRightsAware)this).RightsString = s;
			}
		}
		/// <summary>The page may replace the control's VisibilityString (IVisibilityOverrideInfo).</summary>
		protected internal void ReadVisibilityOverride() {
			if (this is IWidgetVisibilityAware && Page is IVisibilityOverrideInfo) {
				string s = ((IVisibilityOverrideInfo)Page).visibilityStringOverride(this);
				if (s != null) ((IWidgetVisibilityAware)this).VisibilityString = s;
			}
		}
		/// <summary>
		/// The behaviour a page's IRightsAskInfo answer stands for. An answer of Ask (3, which
		/// RightsBehaviorPreferenceType has no name for) becomes Disable.
		/// </summary>
		internal static RightsBehaviorType RightsBehaviorFromPreference(RightsBehaviorPreferenceType answer) {
			RightsBehaviorType behavior = (RightsBehaviorType)answer;
			return (behavior == RightsBehaviorType.Ask) ? RightsBehaviorType.Disable : behavior;
		}
		#endregion

		/// <summary>Registers the widgets' client script (served by ld.aspx) once per page.</summary>
		public static void RegisterScripts(Control ctl) {
			if (ctl.Page == null) return;
			ctl.Page.ClientScript.RegisterClientScriptInclude(typeof(WidgetWithSkin), "GardetraWidgets",
				PathUtils.ApplicationAssetPath() + "ld.aspx?lv=" + GlobalConstants.ldAspxFileVersion);
		}
	}
}
