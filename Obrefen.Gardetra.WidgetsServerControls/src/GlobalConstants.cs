using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls {
	/// <summary>
	/// Compile-time constants. C# copies a const's value into every assembly that uses it, so a
	/// change here only takes effect in callers that are rebuilt. Each configuration...Key names an
	/// appSettings entry, paired by name with the default constant beside it.
	/// </summary>
	public class GlobalConstants {
		// This is checked against the whenever an ld.aspx file is loaded.
		public const string	ldAspxFileVersion	= "1.10";

		// Skin settings are defaults for ld.aspx
		public const string		configurationFileSkinKey		= "Obrefen.Gardetra.WidgetsServerControls.Skin";					// appSetting
		/// <summary>
		/// Skin used when no skin is configured. It must name a skin that exists among the assets.
		/// </summary>
		public const string		defaultDesignSkin				= "blue_metro";
		public const string		configurationFileIconSetKey		= "Obrefen.Gardetra.WidgetsServerControls.IconSet";					// appSetting
		/// <summary>
		/// Enum default, so a new IconSetType member has no effect here unless this line is
		/// changed.
		/// </summary>
		public const IconSetType	defaultIconSet					= IconSetType.Original;
		public const string		cookieSkinName					= "_GardetraSkin";
		/// <summary>
		/// Lifetime in days of the skin cookie, so 365 is about one year.
		/// </summary>
		public const int		cookieSkinExpiresDays			= 365;
		public const string		cookieSettingsName				= "UserPreferences";

		public const string		configurationFileAssetPathKey					= "Obrefen.Gardetra.WidgetsServerControls.AssetPath";					// appSetting
		/// <summary>
		/// A relative path ending in a slash.
		/// </summary>
		public const string		defaultAssetPath				= "widgets/";

	    public const string     configurationFileHrefPlaceholderOnAnchorTagsKey = "Obrefen.Gardetra.WidgetsServerControls.HrefPlaceholderOnAnchorTags";     // appSetting
        public const HrefPlaceholderType defaultHrefPlaceholderOnAnchorTags = HrefPlaceholderType.Hash;

        public const string		configurationFileFilterInputsForIllegalHtmlKey	= "Obrefen.Gardetra.WidgetsServerControls.FilterInputsForIllegalHtml";	// appSetting
		public const bool		defaultFilterInputsForIllegalHtml = false;

		public const string		configurationFileDoHtmlEncodingKey				= "Obrefen.Gardetra.WidgetsServerControls.DoHtmlEncoding";				// appSetting
		public const bool		defaultDoHtmlEncoding = false;
		
		public const string		configurationFileRemainVisibleAfterPostbackKey	= "Obrefen.Gardetra.WidgetsServerControls.RemainVisibleAfterPostback";	// appSetting
		public const bool		defaultRemainVisibleAfterPostback = true;

		public const string		configurationFileAddWhiteSpaceAfterLabelsKey	= "Obrefen.Gardetra.WidgetsServerControls.AddWhiteSpaceAfterLabels";		// appSetting
		public const bool		defaultAddWhiteSpaceAfterLabels = false;

		public const string		configurationFileAddWhiteSpaceAfterHyperlinksKey= "Obrefen.Gardetra.WidgetsServerControls.AddWhiteSpaceAfterHyperlinks";	// appSetting
		public const bool		defaultAddWhiteSpaceAfterHyperlinks = false;

		public const string		configurationFileHideImagesOnTabsKey			= "Obrefen.Gardetra.WidgetsServerControls.HideImagesOnTabs";				// appSetting
		public const bool		defaultHideImagesOnTabs = false;

		public const string		configurationFileHideImagesOnAccordionKey		= "Obrefen.Gardetra.WidgetsServerControls.HideImagesOnAccordion";        // appSetting
		public const bool		defaultHideImagesOnAccordion = false;

		public const string		configurationFileDefaultStyledLabelViewStateKey	= "Obrefen.Gardetra.WidgetsServerControls.DefaultStyledLabelViewState";	// appSetting
		public const bool		defaultDefaultStyledLabelViewState = true;

		public const string		configurationFileStyledLabelIgnoreBlanksKey		= "Obrefen.Gardetra.WidgetsServerControls.StyledLabelIgnoreBlanks";		// appSetting
		public const bool		defaultStyledLabelIgnoreBlanks = true;

		public const string		configurationFileAllowRegistryAccessKey			= "Obrefen.Gardetra.WidgetsServerControls.AllowRegistryAccess";			// appSetting
		public const bool		defaultAllowRegistryAccess = false;

		public const string		configurationFileDefaultDisplayLogoInFooterKey	= "Obrefen.Gardetra.WidgetsServerControls.DefaultDisplayLogoInFooter";	// appSetting
		public const bool		defaultDefaultDisplayLogoInFooter = false;

		public const string		configurationFileDefaultCenteredFooterKey		= "Obrefen.Gardetra.WidgetsServerControls.DefaultCenteredFooter";			// appSetting
		public const bool		defaultDefaultCenteredFooter = false;

		// These are for controls.
		public const string		configurationFileDefaultBoxTypeKey					= "Obrefen.Gardetra.WidgetsServerControls.DefaultBoxType";				// appSetting
		/// <summary>
		/// Default box style for controls. Like the other "defaultDefault..." names, the doubled
		/// word comes from the setting's own name, which begins with Default.
		/// </summary>
		public const BoxSurroundType defaultDefaultBoxType						= BoxSurroundType.UnderlineOnly;

		public const string		configurationFileDefaultNewWindowForURLsKey		= "Obrefen.Gardetra.WidgetsServerControls.DefaultNewWindowForURLs";	// appSetting
		public const NewWindowForURLsType defaultDefaultNewWindowForURLs		= NewWindowForURLsType.On;

		public const string		configurationFilePopupModalPreferenceKey		= "Obrefen.Gardetra.WidgetsServerControls.PopupModalPreference";		// appSetting
		public const ModalPreferenceType defaultPopupModalPreference            = ModalPreferenceType.WindowOpen;

		public const string		configurationFileLeftNavCollapseUnusedItemsKey	= "Obrefen.Gardetra.WidgetsServerControls.LeftNavCollapseUnusedItems";	// appSetting
		public const CollapseItemsType defaultLeftNavCollapseUnusedItems        = CollapseItemsType.Auto;

		public const string		configurationFilePopupScrollBarsKey				= "Obrefen.Gardetra.WidgetsServerControls.PopupScrollBars";			// appSetting
		public const bool		defaultPopupScrollBars							= false;

		public const string		configurationPageWaitSecsKey					= "Obrefen.Gardetra.WidgetsServerControls.PageWaitSecs";				// appSetting
		/// <summary>
		/// Value is in seconds.
		/// </summary>
		public const int		defaultPageWaitSecs								= 5;

		public const string		configurationExcessDelaySecsKey					= "Obrefen.Gardetra.WidgetsServerControls.ExcessDelaySecs";			// appSetting
		/// <summary>
		/// Value is in seconds. The excessive-delay message has its own threshold, 30, separate
		/// from the 5-second page wait.
		/// </summary>
		public const int		defaultExcessDelaySecs							= 30;

		public const int		default_TabNav_LeftIndent_Normal	= 5;
		public const int		default_TabNav_LeftIndent_Top		= 0;
		public const bool		default_TabNav_LeftSeperator		= false;
		public const bool		default_TabNav_TabCaps				= true;
		
		public const bool		default_BoundBoxShadow				= true;
		public const bool		default_BoundBoxHideUnderlineOnClose= true;

		public const bool		default_UsePointerTriangle          = false;

		/// <summary>
		/// This key has no paired default constant.
		/// </summary>
		public const string		configurationFileExcludedSkinsKey				= "Obrefen.Gardetra.WidgetsServerControls.ExcludedSkins";							// appSetting

		// Wait/Please Wait page.		
		public const WaitIndicatorType	defaultBusyType						= WaitIndicatorType.ClockFade;

		// Copyright
		public const string		configurationFileObrefenLogoAttributionKey = "Obrefen.Gardetra.WidgetsServerControls.ObrefenLogoAttribution";		// appSetting
		/// <summary>
		/// Enum default for the logo attribution setting.
		/// </summary>
		public const ObrefenLogoAttributionType defaultObrefenLogoAttribution = ObrefenLogoAttributionType.None;

		// Debugging Options
		public const string		configurationFileHtmlCommentsKey			= "Obrefen.Gardetra.WidgetsServerControls.HtmlComments";				// appSetting
		/// <summary>
		/// The debugging options below all default to false, so the plain output is produced unless
		/// a key turns one on.
		/// </summary>
		public const bool		defaultHtmlComments							= false;

		public const string		configurationFilePrettySpacingKey			= "Obrefen.Gardetra.WidgetsServerControls.PrettySpacing";				// appSetting
		public const bool		defaultPrettySpacing						= false;
		
		public const string		configurationFileUseCommentedJSFileKey		= "Obrefen.Gardetra.WidgetsServerControls.UseCommentedJSFile";			// appSetting
		public const bool		defaultUseCommentedJSFile					= false;

		public const string		configurationFileExpandHtcBehaviorsKey		= "Obrefen.Gardetra.WidgetsServerControls.ExpandHtcBehaviors";			// appSetting
		public const bool		defaultExpandHtcBehaviors					= false;

		public const string		configurationFileDisplayPreloadedImagesKey	= "Obrefen.Gardetra.WidgetsServerControls.DisplayPreloadedImages";		// appSetting
		public const bool		defaultDisplayPreloadedImages				= false;

		// Output texts translated
		public const string		configurationFileTextForGoKey1						= "Obrefen.Gardetra.WidgetsServerControls.TextForGo";					// appSetting
		/// <summary>
		/// Each translated text has two keys, Key1 spelled with "For" and Key2 spelled with "for".
		/// </summary>
		public const string		configurationFileTextForGoKey2						= "Obrefen.Gardetra.WidgetsServerControls.TextforGo";					// appSetting
		public const string		defaultTextForGo									= "Go";

		public const string		configurationFileTextForPleaseWaitKey1				= "Obrefen.Gardetra.WidgetsServerControls.TextForPleaseWait";			// appSetting
		public const string		configurationFileTextForPleaseWaitKey2				= "Obrefen.Gardetra.WidgetsServerControls.TextforPleaseWait";			// appSetting
		public const string		defaultTextForPleaseWait							= "Please Wait";

		public const string		configurationFileTextForOfKey1						= "Obrefen.Gardetra.WidgetsServerControls.TextForOf";					// appSetting
		public const string		configurationFileTextForOfKey2						= "Obrefen.Gardetra.WidgetsServerControls.TextforOf";					// appSetting
		public const string		defaultTextForOf									= "of";

		public const string		configurationFileTextForCharSearchTipKey1			= "Obrefen.Gardetra.WidgetsServerControls.TextForCharSearchTip";		// appSetting
		public const string		configurationFileTextForCharSearchTipKey2			= "Obrefen.Gardetra.WidgetsServerControls.TextforCharSearchTip";		// appSetting
		public const string		defaultTextForCharSearchTip							= "To search across pages, type the first character of the requested item.";

		public const string		configurationFileTextForOpenKey1					= "Obrefen.Gardetra.WidgetsServerControls.TextForOpen";				// appSetting
		public const string		configurationFileTextForOpenKey2					= "Obrefen.Gardetra.WidgetsServerControls.TextforOpen";				// appSetting
		public const string		defaultTextForOpen									= "Open";

		public const string		configurationFileTextForOpenInNewWindowKey1			= "Obrefen.Gardetra.WidgetsServerControls.TextForOpenInNewWindow";		// appSetting
		public const string		configurationFileTextForOpenInNewWindowKey2			= "Obrefen.Gardetra.WidgetsServerControls.TextforOpenInNewWindow";		// appSetting
		public const string		defaultTextForOpenInNewWindow						= "Open in New Window";

		public const string		configurationFileTextForCopyKey1					= "Obrefen.Gardetra.WidgetsServerControls.TextForCopy";				// appSetting
		public const string		configurationFileTextForCopyKey2					= "Obrefen.Gardetra.WidgetsServerControls.TextforCopy";				// appSetting
		public const string		defaultTextForCopy									= "Copy";

		public const string		configurationFileTextForCopyrightKey1				= "Obrefen.Gardetra.WidgetsServerControls.TextForCopyright";			// appSetting
		public const string		configurationFileTextForCopyrightKey2				= "Obrefen.Gardetra.WidgetsServerControls.TextforCopyright";			// appSetting
		/// <summary>
		/// {0} is a composite-format placeholder. If this text goes through string.Format, a
		/// replacement must keep {0}, and any literal braces must be doubled as {{ and }}.
		/// </summary>
		public const string		defaultTextForCopyright								= "Copyright © 1996-{0} Obrefen Corporation. All rights reserved.";

		public const string		configurationFileTextForStopInstructionsKey1		= "Obrefen.Gardetra.WidgetsServerControls.TextForStopInstructions";	// appSetting
		public const string		configurationFileTextForStopInstructionsKey2		= "Obrefen.Gardetra.WidgetsServerControls.TextforStopInstructions";	// appSetting
		/// <summary>
		/// Holds HTML, with &amp;#039; entities and a &lt;br/&gt; tag, so a replacement text should
		/// be written in the same HTML form.
		/// </summary>
		public const string		defaultTextForStopInstructions						= "To cancel the request, press the browser &#039;Stop&#039; button.<br/>(Twice may be necessary)";

		public const string		configurationFileTextForExcessiveDelayKey1			= "Obrefen.Gardetra.WidgetsServerControls.TextForExcessiveDelay";		// appSetting
		public const string		configurationFileTextForExcessiveDelayKey2			= "Obrefen.Gardetra.WidgetsServerControls.TextForExcessiveDelay";		// appSetting
		public const string		defaultTextForExcessiveDelay						= "There seems to be an excessive delay on the client running the browser.<br/><br/>Consult the release documentation for potential remedies to this problem.";

		public const string		configurationFileTextForHideDialogueKey1			= "Obrefen.Gardetra.WidgetsServerControls.TextForHideDialogue";		// appSetting
		public const string		configurationFileTextForHideDialogueKey2			= "Obrefen.Gardetra.WidgetsServerControls.TextforHideDialogue";		// appSetting
		public const string		defaultTextForHideDialogue							= "Hide this dialogue in future.";

		public const string		configurationFileTextForCloseDialogueKey1			= "Obrefen.Gardetra.WidgetsServerControls.TextForCloseDialogue";		// appSetting
		public const string		configurationFileTextForCloseDialogueKey2			= "Obrefen.Gardetra.WidgetsServerControls.TextforCloseDialogue";		// appSetting
		public const string		defaultTextForCloseDialogue							= "Close";

		public const string		configurationFileTextForTimedActionKey1				= "Obrefen.Gardetra.WidgetsServerControls.TextForTimedAction";			// appSetting
		public const string		configurationFileTextForTimedActionKey2				= "Obrefen.Gardetra.WidgetsServerControls.TextforTimedAction";			// appSetting
		/// <summary>
		/// The tokens are named, not numbered. string.Format would throw FormatException on {m}, so
		/// this text must be filled by name replacement.
		/// </summary>
		public const string		defaultTextForTimedAction							= "{m}:{s}";

		public const string		configurationFileTextForCacheWarningKey1			= "Obrefen.Gardetra.WidgetsServerControls.TextForCacheWarning";		// appSetting
		public const string		configurationFileTextForCacheWarningKey2			= "Obrefen.Gardetra.WidgetsServerControls.TextForCacheWarning";		// appSetting
		public const string		defaultTextForCacheWarning							= "Cached Version Warning";
		
		public const string		configurationFileTextForWidgetsJavaScriptVerKey1	= "Obrefen.Gardetra.WidgetsServerControls.TextForWidgetsJavaScriptVer";// appSetting
		public const string		configurationFileTextForWidgetsJavaScriptVerKey2	= "Obrefen.Gardetra.WidgetsServerControls.TextForWidgetsJavaScriptVer";// appSetting
		public const string		defaultTextForWidgetsJavaScriptVer					= "Widgets JavaScript File Version";

		public const string		configurationFileTextForWidgetsAssemblyVerKey1		= "Obrefen.Gardetra.WidgetsServerControls.TextForWidgetsAssemblyVer";	// appSetting
		public const string		configurationFileTextForWidgetsAssemblyVerKey2		= "Obrefen.Gardetra.WidgetsServerControls.TextForWidgetsAssemblyVer";	// appSetting
		public const string		defaultTextForWidgetsAssemblyVer					= "Widgets .Net Assembly Version";

		public const string		configurationFileTextForCacheRemedyKey1				= "Obrefen.Gardetra.WidgetsServerControls.TextForCacheRemedy";		// appSetting
		public const string		configurationFileTextForCacheRemedyKey2				= "Obrefen.Gardetra.WidgetsServerControls.TextforCacheRemedy";		// appSetting
		/// <summary>
		/// In C#, "\\n" is a backslash followed by n, not a newline. It only becomes a line break
		/// once the text sits inside a JavaScript string literal.
		/// </summary>
		public const string		defaultTextForCacheRemedy							= "Possible Reasons\\n1) An old version of the Widgets JavaScript file used for debug is still present.\\n2) The Widgets DLL and embedded resources do not match.";
		
		public const string		configurationFileTextForLoadProblemsKey1			= "Obrefen.Gardetra.WidgetsServerControls.TextForLoadProblems";		// appSetting
		public const string		configurationFileTextForLoadProblemsKey2			= "Obrefen.Gardetra.WidgetsServerControls.TextforLoadProblems";		// appSetting
		public const string		defaultTextForLoadProblems							= "There is a problem loading the Widget resources. This is typically caused by a security or connection problem when fetching the ld.aspx file.";
		
		public const string		configurationFileTextForLdAspxVersionProblemsKey1	= "Obrefen.Gardetra.WidgetsServerControls.TextForLdAspxVersionProblems";	// appSetting
		/// <summary>
		/// Key2 here does not follow the Key1 spelling pattern used by the other texts.
		/// </summary>
		public const string		configurationFileTextForLdAspxVersionProblemsKey2	= "Obrefen.Gardetra.WidgetsServerControls.TextforLdVersionProblem";		// appSetting
		public const string		defaultTextForLdAspxVersionProblems					= "Please install the correct version of the ld.aspx file used by the Widgets.";
		
		
		public const string	configurationBottomSpacerKey	= "Obrefen.Gardetra.WidgetsServerControls.BottomSpacer";				// appSetting
		/// <summary>
		/// Integer default for the bottom spacer setting.
		/// </summary>
		public const int	defaultBottomSpacer				= 10;

		public const string	configurationFootNoteSpacerKey= "Obrefen.Gardetra.WidgetsServerControls.FootNoteSpacer";			// appSetting
		public const int	defaultFootNoteSpacer			= 5;

		public const string	configurationFileJavaScriptFunctionNameCalledOnItemChangeKey =  "Obrefen.Gardetra.WidgetsServerControls.JavaScriptFunctionNameCalledOnItemChange";	// appSetting
		public const string defaultJavaScriptFunctionNameCalledOnItemChange					= "";
		
		public const string configurationFileJavaScriptFunctionNameCalledOnSubItemChangeKey =  "Obrefen.Gardetra.WidgetsServerControls.JavaScriptFunctionNameCalledOnSubItemChange";	// appSetting
		public const string defaultJavaScriptFunctionNameCalledOnSubItemChange				= "";

		/// <summary>
		/// These three settings have no Key suffix, and only the method name has a default.
		/// </summary>
		public const string configurationFileLanguageTranslationAssembly					= "Obrefen.Gardetra.WidgetsServerControls.LanguageTranslationAssembly";
		public const string configurationFileLanguageTranslationClass						= "Obrefen.Gardetra.WidgetsServerControls.LanguageTranslationClass";
		public const string configurationFileLanguageTranslationMethod						= "Obrefen.Gardetra.WidgetsServerControls.LanguageTranslationMethod";
		public const string defaultLanguageTranslationMethod								= "getString";
	}
}
