namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// StyledButton Widget Definition.
	/// </summary>
	[System.Web.UI.ParseChildren(false)]
	[DefaultProperty("Text"),
	ToolboxData("<{0}:StyledButton runat=server></{0}:StyledButton>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.StyledButton.bmp"),
	DefaultEvent("Click")]
	public class StyledButton : Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_TextButton, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, IWidgetFocusByJavaScript, IWidgetToolTipByJavaScript, IWidgetIconImageByJavaScript, ISelectIconSet {

		/// <summary>
		/// These three fields cache the result of CheckParentsAndChildren for the life of this
		/// instance. foundMenu and indexMenu mean nothing until checkedChildren is true.
		/// </summary>
		private bool checkedChildren=false;
		private bool foundMenu= false;
		private int indexMenu=0;

		/// <summary>
		/// StyledButton Constructor.
		/// </summary>
		public StyledButton() {
            //NOP
		}


		/// <summary>
		/// Create a StyledButton as a JavaScript Button.
		/// </summary>
		public StyledButton(string text) {
			// Only the text is set. Action stays unset, so it defaults to Event, or to None once a
			// visible menu child is found.
			this.Text = text;
		}


		/// <summary>
		/// Create a StyledButton as a Hyperlink.
		/// </summary>
		public StyledButton(string text, string navigateUrl) {
			this.Text= text;
			// The URL action takes its address from NavigateUrl; the three-argument form also sets
			// Target.
			this.Action=ButtonAction.URL;
			this.NavigateUrl=navigateUrl;
		}


		/// <summary>
		/// Create a StyledButton as a Anchor Link.
		/// </summary>
		public StyledButton(string text, string navigateUrl, string target) {
			this.Text=text;
			this.Action=ButtonAction.URL;
			this.NavigateUrl=navigateUrl;
			this.Target=target;
		}


		/// <summary>
		/// Action to Perform {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonAction.None),
		Category("Behavior"),
		Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is Event when there is no menu. For menus it is None.")]
		public override ButtonAction Action {
			get {
                object o=ViewState["Action"];
				if (o != null) {
					return (ButtonAction) o;
				} else {
					// With no stored Action, a button that has a visible menu child defaults to
					// None and any other button defaults to Event. This call also runs the
					// one-time menu scan, so reading Action early is one way foundMenu gets set
					// before Type or the image defaults are read.
					CheckParentsAndChildren();
					if (foundMenu) {
						return ButtonAction.None;
					} else {
						return ButtonAction.Event;
					}
				}
			}
			set {
				ViewState["Action"] = value;
			}
		}


		/// <summary>
		/// Type of button {Standard, StandardSmall, Extended, ExtendedSmall, System, Icon, IconBorder, Icon32, Custom, Phantom}
		/// </summary>
		//For DropDown Buttons:  Standard Only
		//For Combo boxes:       StandardSmall Only
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonType.Standard),
		Category("Appearance"),
		Description("Type of button. {Standard, StandardSmall, Extended, ExtendedSmall, System, Icon, IconBoxed, Icon32, Custom, Phantom, DropDown, GreenDropDown, ComboBox, Logo}")]
		public virtual ButtonType Type {
			get {
				object o=ViewState["Type"];
				ButtonType b=(o==null)?ButtonType.Standard:(ButtonType) o;
				if (o!=null) {
					b=(ButtonType) o;
				} else {
					b=ButtonType.Standard;
                    // An unset type is inferred in this order. A ComboBox parent wins, then a real
                    // icon image gives Icon, then a real extended image gives Extended. An unset
                    // TypeExtendedImage copies a real TypeIconImage, so the Extended branch is
                    // only reached when TypeExtendedImage was stored on its own.
                    if (Parent is Obrefen.Gardetra.WidgetsServerControls.ComboBox) {
						b=ButtonType.ComboBox;
					} else if (
						TypeIconImage!=ButtonTypeIconImage.Default &&
						TypeIconImage!=ButtonTypeIconImage.Mnu
					) {
						b=ButtonType.Icon;
					} else if (
						TypeExtendedImage!=ButtonTypeExtendedImage.Default &&
						TypeExtendedImage!=ButtonTypeExtendedImage.Mnu
					) {
						b=ButtonType.Extended;
					}
				}
				return b;
			}
			set {
				ViewState["Type"] = value;
			}
		}


		/// <summary>
		/// The color of the text. Normally this should not be set, as it is controlled by the skin.
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(""),
		Category("Appearance"),
		Description("The color of the text. Normally this should not be set, as it is controlled by the skin.")]
		public System.Drawing.Color TextColorOverride {
			get {
				object o = ViewState["TextColorOverride"];
				// The colour is stored as its ARGB integer in text form. An unset value reads as
				// Color.Empty, which RenderColor treats as no override.
				return (o == null) ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb(Convert.ToInt32((string)o));
			}
			set {
				ViewState["TextColorOverride"] = value.ToArgb().ToString();
			}
		}


		/// <summary>
		/// The color of the button. {Standard (Default), Alternate, Blue, Blue_Metro, Blue_2020, Green, Green_Metro, Orange }
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonColor.Standard),
		Category("Appearance"),
		Description("The color of the button. {Standard (Default), Alternate, Blue, Blue_Metro, Blue_2020, Green, Green_Metro, Orange }.")]
		public virtual ButtonColor Color {
			get {
				object o=ViewState["Color"];
				// The setter keeps whatever colour was assigned, but this getter reports every
				// value other than Standard as Alternate. ColorClassExt therefore only yields
				// "Std" or "Alt", and ColorBackgroundDark treats every non-Standard button as
				// dark.
				ButtonColor b=(o==null)?ButtonColor.Standard:(ButtonColor) o;
				// Disable some experimentals
				if (b!=ButtonColor.Standard) { b=ButtonColor.Alternate; }
				return b;
			}
			set {
				ViewState["Color"] = value;
			}
		}


		/// <summary>
		/// Type of Image for Extended Buttons {Default, ... }
		/// </summary>
		//For CmdButtons:        Use TypeIconImage
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonTypeExtendedImage.Default),
		Category("Appearance"),
		Description("Type of Image for Extended Buttons {Default, ... }\nOnly applies to Extended Buttons.")]
		public virtual ButtonTypeExtendedImage TypeExtendedImage {
			get {
				object o=ViewState["TypeExtendedImage"];
				if (o!=null) {
					return (ButtonTypeExtendedImage) o;
				} else {
					// With no stored value, an icon image other than Default or Mnu doubles as the
					// extended image. Otherwise a found menu gives Mnu, the same as in
					// TypeIconImage.
					if (
						TypeIconImage!=ButtonTypeIconImage.Mnu &&
						TypeIconImage!=ButtonTypeIconImage.Default
					) {
						// The cast keeps the numeric value, so ButtonTypeIconImage and
						// ButtonTypeExtendedImage must keep matching members at matching values.
						return (ButtonTypeExtendedImage) TypeIconImage;
					} else if (foundMenu) {
						return ButtonTypeExtendedImage.Mnu;
					} else {
						return ButtonTypeExtendedImage.Default;
					}
				}
			}
			set {
				ViewState["TypeExtendedImage"] = value;
			}
		}


		/// <summary>
		/// Type of Image for Icon Buttons {Default, ... }
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonTypeIconImage.Default),
		Category("Appearance"),
		Description("Type of Image for Icon Buttons {Default, ... }\nOnly applies to Standard, StandardSmall, Icon, IconBoxed and Icon32 Buttons.")]
		public virtual ButtonTypeIconImage TypeIconImage {
			get {
				object o=ViewState["TypeIconImage"];
				if (o!=null) {
					return (ButtonTypeIconImage) o;
				} else {
					// foundMenu is read as it stands, without running the scan. This default
					// therefore only becomes Mnu after CheckParentsAndChildren has run, for
					// example through the Action getter or at the start of Render.
					if (foundMenu) {
						return ButtonTypeIconImage.Mnu;
					} else {
						return ButtonTypeIconImage.Default;
					}
				}
			}
			set {
				ViewState["TypeIconImage"] = value;
			}
		}


		/// <summary>
		/// Text Horizontal Alignment {Left, Center, Right}
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonAlign.Center),
		Category("Appearance"),
		Description("Text Horizontal Alignment. {Left, Center, Right}\nOnly applies to Standard Buttons.")]
		public virtual ButtonAlign Align {
			get {
				object o=ViewState["Align"];
				if (o!=null) {
					return (ButtonAlign) o;
				} else {
                    // Drop-down, green drop-down and combo buttons default to left-aligned text;
                    // every other type is centred.
                    if ((Type==ButtonType.DropDown)||(Type==ButtonType.GreenDropDown)||(Type==ButtonType.ComboBox)) {
						return ButtonAlign.Left;
					} else {
						return ButtonAlign.Center;
					}
				}
			}
			set {
				ViewState["Align"] = value;
			}
		}


		/// <summary>
		/// Text Vertical Alignment {Top, Middle, Bottom}
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonVAlign.Middle),
		Category("Appearance"),
		Description("Text Vertical Alignment. {Top, Middle, Bottom}")]
		public virtual ButtonVAlign VAlign {
			get {
				object o=ViewState["VAlign"];
				return (o==null)?ButtonVAlign.Middle:(ButtonVAlign) o;
			}
			set {
				ViewState["VAlign"] = value;
			}
		}


		/// <summary>
		/// Text Position Relative to Button {RightOfButton, LeftOfButton}
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonTextPosition.Auto),
		Category("Appearance"),
		Description("Text Position Relative to Button. {RightOfButton, LeftOfButton}\nOnly applies to buttons of type Extended, ExtendedSmall, Icon, IconBox, Icon32, Custom.")]
		public virtual ButtonTextPosition TextPosition {
			get {
				object o=ViewState["TextPosition"];
				return (o==null)?ButtonTextPosition.Auto:(ButtonTextPosition) o;
			}
			set {
				ViewState["TextPosition"] = value;
			}
		}


		/// <summary>
		/// Text Size. {Auto, Large, Small}
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonTextPosition.RightOfButton),
		Category("Appearance"),
		Description("Text Size. {Auto, Large, Small}\nOnly applies to buttons of type Extended, ExtendedSmall, Icon, IconBoxed, Icon32, Custom.")]
		public virtual ButtonTextSizeType TextSize {
			get {
				object o=ViewState["TextSize"];
				return (o==null)?ButtonTextSizeType.Auto:(ButtonTextSizeType) o;
			}
			set {
				ViewState["TextSize"] = value;
			}
		}


		/// <summary>
		/// Importance of button {Standard, Default, Reduced}  Default applies to Standard Buttons. Reduced applies to Icon Boxed Buttons Only
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(ButtonImportance.Standard),
		Category("Appearance"),
		Description("Importance of button. {Standard, Default, Reduced}\nDefault applies to Standard Buttons. Reduced applies to Icon Boxed Buttons Only")]
		public virtual ButtonImportance Importance {
			get {
				object o=ViewState["Importance"];
				return (o==null)?ButtonImportance.Standard:(ButtonImportance) o;
			}
			set {
				ViewState["Importance"] = value;
			}
		}


		/// <summary>
		/// Minimum Width.  0=Use Default (Standard=74, Small=53)
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue("0px"),
		Category("Appearance"),
		Description("Minimum Width. 0=Use Default. (Standard=74, Small=53)")]
		public virtual Unit Width {
			get {
				object o=ViewState["Width"];
				// The Unit is kept in ViewState as its string form and parsed back on each read.
				// Unset reads as Unit.Empty, which the renderers treat as the built-in width:
				// Standard is 10+54+10=74px and StandardSmall is 8+37+8=53px.
				return (o==null)?System.Web.UI.WebControls.Unit.Empty:new System.Web.UI.WebControls.Unit((string) o);
			}
			set {
				ViewState["Width"] = value.ToString();
			}
		}


		/// <summary>
		/// Whether the Width is enforced or not  {Off, On, MaxOnly}  Default is Off.
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(WidthEnforceType.Off),
		Category("Behavior"),
		Description("Whether the Width is enforced or not. {Off, On, MaxOnly}. Default is Off.")]
		public virtual WidthEnforceType WidthEnforce {
			get {
				object o=ViewState["WidthEnforce"];
				// This reports Off whenever Width is empty, even if a mode was stored, so the
				// enforcing div is never written without a width to enforce.
				return (o!=null && !(this.Width.IsEmpty))?(WidthEnforceType) o:WidthEnforceType.Off;
			}
			set {
				ViewState["WidthEnforce"] = value;
			}
		}


		/// <summary>
		/// Allows the text to wrap.
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(false),
		Category("Appearance"),
		Description("Allows the text to wrap.")]
		public virtual bool Wrap {
			get {
				object o=ViewState["Wrap"];
				return (o==null)?false:(bool) o;
			}
			set {
				ViewState["Wrap"] = value;
			}
		}


		/// <summary>
		/// Tab Index
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue((short) 0),
		Category("Behavior"),
		Description("Indicates the sequence of the element in the tabbing order. If this value is set to a number other than 0, then the button is also made tab selectable.")]
		public virtual short TabIndex {
			get {
				object o=ViewState["TabIndex"];
				if (o==null) {
					return (short) 0;
				} else {
					// Zero and negative values read back as 0, so RenderTabIndex writes a tabindex
					// attribute only for 1 and above.
					if ((short) o<1) {
						return (short) 0;
					} else {
						return (short) o;
					}
				}
			}
			set {
				ViewState["TabIndex"] = value;
			}
		}


		/// <summary>
		/// Enable Shadow on Menus {true, false}
		/// </summary>
		[Category("Appearance"),
		System.ComponentModel.DefaultValue(true),
		Description("Enable Shadow on Menus {true, false}. Default is true.")]
		public virtual bool MenuShadow {
			get {
				object o=ViewState["MenuShadow"];
				return (o==null)?true:(bool) o;
			}
			set {
				ViewState["MenuShadow"] = value;
			}
		}


		/// <summary>
		/// The Icon Set Used for the Image {original(default), blue, green}
		/// </summary>
		[Bindable(true),
		System.ComponentModel.DefaultValue(IconSetType.Original),
		Category("Appearance"),
		Description("The Icon Set Used for the Image {original(default), blue, green }")]
		public virtual IconSetType IconSet {
			get {
				object o=ViewState["IconSet"];
				return (o==null)?Static_IconSet:(IconSetType) o;
			}
			set {
				ViewState["IconSet"] = value;
			}
		}


		/// <summary>
		/// Javascript function to Enable the StyledButton.
		/// </summary>
		public virtual string JavaScript_setEnabled() {
			// Every Act call except the Phantom one has null in the second slot, where the
			// rendered mouse handlers put the menu id.
			if (Visible) {
				switch (Type) {
					case ButtonType.System:
						return "SysButton.Act('"+ClientID+"',null,'enable');";
					case ButtonType.Standard:
					case ButtonType.StandardSmall:
						return "CmdButton.Act('"+ClientID+"',null,'enable');";
                    case ButtonType.Icon:
					case ButtonType.Icon32:
					case ButtonType.Custom:
						return "IconButton.Act('"+ClientID+"',null,'enable');";
					case ButtonType.Extended:
					case ButtonType.ExtendedSmall:
						return "ExtButton.Act('"+ClientID+"',null,'enable');";
					case ButtonType.Logo:
						return "LogoButton.Act('"+ClientID+"',null,'enable');";
					case ButtonType.IconBoxed:
						return "BoxButton.Act('"+ClientID+"',null,'enable');";
					case ButtonType.DropDown:
					case ButtonType.GreenDropDown:
					case ButtonType.ComboBox:
						return "DropDownButton.Act('"+ClientID+"',null,'enable');";
					case ButtonType.Phantom:
						// The phantom call is written without the menu slot, so it has only two
						// arguments.
						return "PhantomButton.Act('"+ClientID+"','enable');";
				}
				return "";
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// Javascript function to Disable the StyledButton.
		/// </summary>
		public virtual string JavaScript_setDisabled() {
			if (Visible) {
				switch (Type) {
					case ButtonType.System:
						return "SysButton.Act('"+ClientID+"',null,'disable');";
					case ButtonType.Standard:
					case ButtonType.StandardSmall:
						return "CmdButton.Act('"+ClientID+"',null,'disable');";
                    case ButtonType.Icon:
					case ButtonType.Icon32:
					case ButtonType.Custom:
						return "IconButton.Act('"+ClientID+"',null,'disable');";
					case ButtonType.Extended:
					case ButtonType.ExtendedSmall:
						return "ExtButton.Act('"+ClientID+"',null,'disable');";
					case ButtonType.Logo:
						return "LogoButton.Act('"+ClientID+"',null,'disable');";
					case ButtonType.IconBoxed:
						return "BoxButton.Act('"+ClientID+"',null,'disable');";
					case ButtonType.DropDown:
					case ButtonType.GreenDropDown:
					case ButtonType.ComboBox:
						return "DropDownButton.Act('"+ClientID+"',null,'disable');";
					case ButtonType.Phantom:
						return "PhantomButton.Act('"+ClientID+"','disable');";
				}
				return "";
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// Returns a bool that will be True if the button is enabled.  Otherwise False.
		/// </summary>
		public virtual string JavaScript_getEnabled() {
			if (Visible) {
				// An invisible button yields the literal false, so the returned text is still a
				// valid JavaScript expression when placed in a condition.
				return "KIsEnabled('"+ClientID+"')";
			} else {
				return  "false";
			}
		}


		/// <summary>
		/// Set the text of the StyledButton.
		/// </summary>
		public virtual string JavaScript_setText(string s) {
			if (Visible) {
				// The text goes through TranslateText.getEncodedTranslation before it is placed
				// between single quotes. Phantom buttons show no text and get an empty script.
				string e=TranslateText.getEncodedTranslation(this, s);
				switch (Type) {
					case ButtonType.System:
						return "SysButton.Text('"+ClientID+"','"+e+"');";
					case ButtonType.Standard:
					case ButtonType.StandardSmall:
						return "CmdButton.Text('"+ClientID+"','"+e+"');";
					case ButtonType.Extended:
					case ButtonType.ExtendedSmall:
					case ButtonType.Icon:
					case ButtonType.IconBoxed:
					case ButtonType.Icon32:
					case ButtonType.Custom:
					case ButtonType.DropDown:
					case ButtonType.GreenDropDown:
					case ButtonType.ComboBox:
					case ButtonType.Logo:
						return "ExtButton.Text('"+ClientID+"','"+e+"');";
					case ButtonType.Phantom:
						return "";
				}
				return "";
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// Set the text of the StyledButton.
		/// </summary>
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName) {
			if (Visible) {
				// varName is written unquoted, so the client evaluates it as a JavaScript
				// expression rather than using it as literal text.
				switch (Type) {
					case ButtonType.System:
						return "SysButton.Text('"+ClientID+"',"+varName+");";
					case ButtonType.Standard:
					case ButtonType.StandardSmall:
						return "CmdButton.Text('"+ClientID+"',"+varName+");";
					case ButtonType.Extended:
					case ButtonType.ExtendedSmall:
					case ButtonType.Icon:
					case ButtonType.IconBoxed:
					case ButtonType.Icon32:
					case ButtonType.Custom:
					case ButtonType.DropDown:
					case ButtonType.GreenDropDown:
					case ButtonType.ComboBox:
					case ButtonType.Logo:
						return "ExtButton.Text('"+ClientID+"',"+varName+");";
					case ButtonType.Phantom:
						return "";
				}
				return "";
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// Returns a string that contains the text of the StyledButton.
		/// </summary>
		public virtual string JavaScript_getText() {
			// Phantom buttons yield an empty string, which gives callers no expression to place in
			// script. Invisible buttons yield the empty literal '' so the caller's expression
			// stays valid.
			if (Visible) {
				switch (Type) {
					case ButtonType.System:
						return "SysButton.GetText('"+ClientID+"')";
					case ButtonType.Standard:
					case ButtonType.StandardSmall:
						return "CmdButton.GetText('"+ClientID+"')";
					case ButtonType.Extended:
					case ButtonType.ExtendedSmall:
					case ButtonType.Icon:
					case ButtonType.IconBoxed:
					case ButtonType.Icon32:
					case ButtonType.Custom:
					case ButtonType.DropDown:
					case ButtonType.GreenDropDown:
					case ButtonType.ComboBox:
					case ButtonType.Logo:
						return "ExtButton.GetText('"+ClientID+"')";
					case ButtonType.Phantom:
						return "";
				}
				return "";
			} else {
				return "''";
			}
		}


		/// <summary>
		/// Javascript function to Hide the StyledButton.
		/// </summary>
		public virtual string JavaScript_setHide() {
			if (Visible) {
				switch (Type) {
					case ButtonType.System:
						return "SysButton.Act('"+ClientID+"',null,'hide');";
					case ButtonType.Standard:
					case ButtonType.StandardSmall:
						return "CmdButton.Act('"+ClientID+"',null,'hide');";
					case ButtonType.Icon:
					case ButtonType.Icon32:
						return "IconButton.Act('"+ClientID+"',null,'hide');";
					case ButtonType.Extended:
					case ButtonType.ExtendedSmall:
					case ButtonType.Custom:
						return "ExtButton.Act('"+ClientID+"',null,'hide');";
					case ButtonType.Logo:
						return "LogoButton.Act('"+ClientID+"',null,'hide');";
					case ButtonType.IconBoxed:
						return "BoxButton.Act('"+ClientID+"',null,'hide');";
					case ButtonType.DropDown:
					case ButtonType.GreenDropDown:
					case ButtonType.ComboBox:
						return "DropDownButton.Act('"+ClientID+"',null,'hide');";
				}
				// Phantom buttons are not listed in this switch, so they get an empty script.
				return "";
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// Javascript function to Show the StyledButton.
		/// </summary>
		public virtual string JavaScript_setShow() {
			if (Visible) {
				switch (Type) {
					case ButtonType.System:
						return "SysButton.Act('"+ClientID+"',null,'show');";
					case ButtonType.Standard:
					case ButtonType.StandardSmall:
						return "CmdButton.Act('"+ClientID+"',null,'show');";
					case ButtonType.Icon:
					case ButtonType.Icon32:
						return "IconButton.Act('"+ClientID+"',null,'show');";
					case ButtonType.Extended:
					case ButtonType.ExtendedSmall:
					case ButtonType.Custom:
						return "ExtButton.Act('"+ClientID+"',null,'show');";
					case ButtonType.Logo:
						return "LogoButton.Act('"+ClientID+"',null,'show');";
					case ButtonType.IconBoxed:
						return "BoxButton.Act('"+ClientID+"',null,'show');";
					case ButtonType.DropDown:
					case ButtonType.GreenDropDown:
					case ButtonType.ComboBox:
						return "DropDownButton.Act('"+ClientID+"',null,'show');";
				}
				return "";
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// Javascript function to Call the focus method for this StyledButton  (ie: select this control).
		/// </summary>
		public virtual string JavaScript_setFocus () {
			if (Type==ButtonType.System) {
				return "getO('"+ClientID+"').focus();";
			} else if (Type==ButtonType.Phantom) {
				return "";
			} else {
				// For the table-based types, the identified table is written right after the
				// anchor opened by RenderTabSelectStart, so its parentNode is that anchor. The
				// anchor holds the tabindex and the key and focus handlers. System buttons have no
				// such anchor and are focused directly.
				return "getO('"+ClientID+"').parentNode.focus();";
			}
		}


		/// <summary>
		/// Set the tooltip of the StyledButton.
		/// </summary>
		public string JavaScript_setToolTip(string s) {
			if (Visible) {
				string e=TranslateText.getTooltipTranslation(this, s);
				return "ToolTip.ChangeToolTip('"+ClientID+"','"+e+"');";
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// Set the tooltip of the StyledButton.
		/// </summary>
		public string JavaScript_setToolTipFromJavascriptVariable(string varName) {
			if (Visible) {
				return "ToolTip.ChangeToolTip('"+ClientID+"',"+varName+");";
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// JavaScript call to Change the Color of a Button.
		/// </summary>
		public string JavaScript_setColor(ButtonColor color) {
			if (Visible) {
				// Disable some experimentals
				ButtonColor c=color;
				// The colour is narrowed the same way as in the Color getter and written by its
				// enum name, e.g. 'Alternate'. The two trailing booleans are the InternalSettings
				// dark flags for the selectable and over states, lower-cased so they are
				// JavaScript literals.
				if (c!=ButtonColor.Standard) { c=ButtonColor.Alternate; }
				if (Importance==ButtonImportance.Default) {
					switch (Type) {
						case ButtonType.Standard:
						case ButtonType.StandardSmall:
							return "CmdButton.ChangeColor('"+ClientID+"','"+c+"',"+InternalSettings_CmdButtonDefaultSelectable_Dark.ToString().ToLower()+","+InternalSettings_CmdButtonDefaultOver_Dark.ToString().ToLower()+");";
						case ButtonType.Extended:
						case ButtonType.ExtendedSmall:
							return "ExtButton.ChangeColor('"+ClientID+"','"+c+"',"+InternalSettings_CmdButtonDefaultSelectable_Dark.ToString().ToLower()+","+InternalSettings_CmdButtonDefaultOver_Dark.ToString().ToLower()+");";
						case ButtonType.Logo:
							return "LogoButton.ChangeColor('"+ClientID+"','"+c+"',"+InternalSettings_CmdButtonDefaultSelectable_Dark.ToString().ToLower()+","+InternalSettings_CmdButtonDefaultOver_Dark.ToString().ToLower()+");";
					}
				} else {
					switch (Type) {
						case ButtonType.Standard:
						case ButtonType.StandardSmall:
							return "CmdButton.ChangeColor('"+ClientID+"','"+c+"',"+InternalSettings_CmdButtonSelectable_Dark.ToString().ToLower()+","+InternalSettings_CmdButtonOver_Dark.ToString().ToLower()+");";
						case ButtonType.Extended:
						case ButtonType.ExtendedSmall:
							return "ExtButton.ChangeColor('"+ClientID+"','"+c+"',"+InternalSettings_CmdButtonDefaultSelectable_Dark.ToString().ToLower()+","+InternalSettings_CmdButtonDefaultOver_Dark.ToString().ToLower()+");";
						case ButtonType.Logo:
							return "LogoButton.ChangeColor('"+ClientID+"','"+c+"',"+InternalSettings_CmdButtonDefaultSelectable_Dark.ToString().ToLower()+","+InternalSettings_CmdButtonDefaultOver_Dark.ToString().ToLower()+");";
					}
				}
				// Types other than Standard, StandardSmall, Extended, ExtendedSmall and Logo get
				// an empty script.
				return "";
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// JavaScript call to Change the Image of a Button.
		/// </summary>
		public string JavaScript_setImage(ButtonTypeIconImage image) {
			if (Visible) {
				// Icon32 buttons use 32-pixel offsets. Every other type, including types that draw
				// no icon, is given the 16-pixel offset.
				if (Type==ButtonType.Icon32) {
					return "ButtonImage.Change('"+ClientID+"','"+Icons.IconOffset(image, Icons.Pixels.px32)+"');";
				} else {
					return "ButtonImage.Change('"+ClientID+"','"+Icons.IconOffset(image, Icons.Pixels.px16)+"');";
				}
			} else {
				return String.Empty;
			}
		}


		/// <summary>
		/// OnLoad
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// On postback, state changed on the client is read back from form fields named
			// ClientID plus _hidden, _enabled or _textset. The values are copied into ViewState
			// during load, before rendering.
			if (Page.IsPostBack) {
				if ((this != null) && (this.useHiddenFormValue)) {
					string s=DesignerUtils.CurrentRequestFormGet(ClientID+"_hidden");
					if (s != null) {
						// Only the exact strings "true" and "false" change the state. Any other
						// value that is present leaves ViewState alone but still counts as read.
						if (s=="true") {
							ViewState["Hidden"]=true;
						} else if (s=="false") {
							ViewState["Hidden"]=false;
						}
						// When beforeInit is false, the flag is cleared once a value has been
						// found, so the field is applied at most once.
						if (!beforeInit) { this.useHiddenFormValue=false; }
					}
				}
				if ((this != null) && (this.useEnabledFormValue)) {
					string s=DesignerUtils.CurrentRequestFormGet(ClientID+"_enabled");
					if (s != null) {
						if (s=="true") {
							ViewState["Enabled"]=true;
						} else if (s=="false") {
							ViewState["Enabled"]=false;
						}
						if (!beforeInit) { this.useEnabledFormValue=false; }
					}
				}
				if ((this != null) && (this.useTextFormValue)) {
					string s=DesignerUtils.CurrentRequestFormGet(ClientID+"_textset");
					if (s != null) {
						// The posted text is taken as is, including an empty string, and replaces
						// Text.
						ViewState["Text"]=s;
						if (!beforeInit) { this.useTextFormValue=false; }
					}
				}
			}
		}


		/// <summary>
		/// Render the StyledButton
		/// </summary>
		protected override void Render(HtmlTextWriter expandedwriter) {
			// An invisible button writes nothing, not even its menus. For that reason the
			// JavaScript_ helpers return empty scripts when Visible is false: there is no element
			// for them to reach.
			if (!Visible) { return; }
			// The writer is reused when it is already a CustomCompressionWriter, so output is
			// never wrapped twice. The menu scan that follows must run before any read of Type in
			// this method. Type falls back on TypeIconImage and TypeExtendedImage, and their
			// defaults only become Mnu once foundMenu is set, so every Type read here sees the
			// menu-aware values.
			CustomCompressionWriter writer=(expandedwriter is CustomCompressionWriter)?(CustomCompressionWriter) expandedwriter:new CustomCompressionWriter(expandedwriter);

			// Preload: None Needed

			// Find Parents & Children
			this.CheckParentsAndChildren();

			// Render Html Comments
			if (HtmlComments && (Type!=ButtonType.Phantom)) {
				writer.Write("\r\n\r\n<!-- Styled Button Start ("+Type+") "+ClientID+"\r\n\t =================== -->");
			}

			// Render HTML
			switch (Type) {
				case ButtonType.System:
					this.RenderSystemButton(writer);
					break;
				case ButtonType.Standard:
				case ButtonType.StandardSmall:
					this.RenderCmdButton(writer);
					break;
				case ButtonType.Custom:
					this.RenderCustomButton(writer);
					break;
				case ButtonType.Icon:
				case ButtonType.Icon32:
					this.RenderIconButton(writer);
					break;
				case ButtonType.Logo:
					this.RenderLogoButton(writer);
					break;
				case ButtonType.IconBoxed:
					this.RenderIconBoxButton(writer);
					break;
				case ButtonType.DropDown:
				case ButtonType.GreenDropDown:
				case ButtonType.ComboBox:
					this.RenderDropDownButton(writer);
					break;
				case ButtonType.Extended:
				case ButtonType.ExtendedSmall:
					this.RenderExtButton(writer);
					break;
				case ButtonType.Phantom:
                    this.RenderPhantomButton(writer);
					break;
			}
			// Pop-Up Menu Popups
			if (foundMenu) {
				// Menus are written after the button markup, as their own block or startup script,
				// so they never end up inside the button's anchor or table.
				this.RenderMenusSubmenusAndDisplayStatements(writer, AjaxChecks.IsInUpdatePanelOrAsyncPostBack(this));
			}

			// Render Html Comments
			if (HtmlComments && (Type!=ButtonType.Phantom)) {
				writer.Write("\r\n<!-- Styled Button End ("+Type+") "+ClientID+"\r\n\t ================= -->\r\n\r\n");
			}
		}


		/// <summary>
		/// Check for Parents and Children.
		/// </summary>
		private void CheckParentsAndChildren() {
			// The scan runs once per instance. Children added, removed or hidden after the first
			// call are not seen. foundMenu stays false until some caller reaches this method,
			// either the Action getter or Render.
			if (checkedChildren) { return; }
			if (this.HasControls()) {
				for (int i=0, l=this.Controls.Count; i<l; i++) {
					if (Controls[i].ClientID!=null) {
						if (
							((Controls[i] is StyledButton_Menu) || (Controls[i] is StyledButton_AjaxMenu))
							&& Controls[i].Visible
						) {
							// When several visible menus are present, indexMenu ends on the last
							// one. Only that menu is rendered, and only its id is passed to the
							// client Act calls.
							foundMenu=true;
							indexMenu=i;
						}
					}
				}
			}
			checkedChildren=true;
		}


		/// <summary>
		/// Render the Menus, the Sub Menus and the Statements setting their State.
		/// </summary>
		private void RenderMenusSubmenusAndDisplayStatements(HtmlTextWriter htmlWriter, bool inUpdatePanelOrAsyncPostBack) {

			HtmlTextWriter stringWriter=null;

			// Check if we are in an UpdatePanel
			if (inUpdatePanelOrAsyncPostBack) {
				// Inside an UpdatePanel or an async postback, the menus are written straight into
				// the page stream. Otherwise they are buffered in a CustomHtmlStringWriter and
				// handed to ScriptRegistration as one startup block keyed ClientID+"_script".
				stringWriter=htmlWriter;
			} else {
				stringWriter=new CustomHtmlStringWriter(htmlWriter);
			}

            // If we are in an UpdatePanelOrAsyncPostBack, must write pre-wrap div tag before writing any other code
            if (inUpdatePanelOrAsyncPostBack) {
                stringWriter.Write("<div");
                // The wrapper is absolutely positioned at 0,0 with z-index 3 and carries the
                // _menupos id. The closing div near the end of this method is written under the
                // same condition, and the two must stay paired.
                RenderUtils.RenderId(stringWriter, this, "_menupos");
                stringWriter.Write(" style=\"position:absolute;left:0px;top:0px;z-index:3;\">");
            }

			// Render the Menus
			Controls[indexMenu].RenderControl(stringWriter);

			// Render the Sub Menus
			if (Controls[indexMenu].HasControls()) {
				// Sub-menus are rendered beside the top menu, not inside it. Both the menu item
				// and the sub-menu must be visible, and the plain and Ajax types both qualify.
				for (int i=0,l=Controls[indexMenu].Controls.Count; i<l; i++) {
					if (
						((Controls[indexMenu].Controls[i] is StyledButton_MenuItem) || (Controls[indexMenu].Controls[i] is StyledButton_AjaxMenuItem))
						&& Controls[indexMenu].Controls[i].Visible
					) {
						if (Controls[indexMenu].Controls[i].HasControls()) {
							for (int k=0,m=Controls[indexMenu].Controls[i].Controls.Count; k<m; k++) {
								if (
									((Controls[indexMenu].Controls[i].Controls[k] is StyledButton_SubMenu) ||  (Controls[indexMenu].Controls[i].Controls[k] is StyledButton_AjaxSubMenu))
									&& Controls[indexMenu].Controls[i].Controls[k].Visible
								) {
									Controls[indexMenu].Controls[i].Controls[k].RenderControl(stringWriter);
								}
							}
						}
					}
				}
			}
			if (HtmlComments) {
				stringWriter.Write("\r\n<!-- Set State of Menu Items -->\r\n<!-- ======================= -->");
			}
			// The state script only covers StyledButton_MenuItem, StyledButton_SubMenu and
			// StyledButton_SubMenuItem, so Ajax items and Ajax sub-menus get no ItemSet statements
			// from here. An item that is both disabled and hidden gets two statements, one for
			// each state.
			StringBuilder js=new StringBuilder();
			if (Controls[indexMenu].HasControls()) {
				for (int i=0,l=Controls[indexMenu].Controls.Count; i<l; i++) {
					if (
						(Controls[indexMenu].Controls[i] is StyledButton_MenuItem)
						&& Controls[indexMenu].Controls[i].Visible
					) {
						if (!((StyledButton_MenuItem)Controls[indexMenu].Controls[i]).Enabled) {
							js.Append("\r\n	Menus.ItemSet('");
							js.Append(Controls[indexMenu].Controls[i].ClientID);
							js.Append("','disable');");
						}
						 if (((StyledButton_MenuItem)Controls[indexMenu].Controls[i]).Hidden) {
							 js.Append("\r\n	Menus.ItemSet('");
							 js.Append(Controls[indexMenu].Controls[i].ClientID);
							 js.Append("','hide');");
						 }
						if (Controls[indexMenu].Controls[i].HasControls()) {
							for (int k=0,m=Controls[indexMenu].Controls[i].Controls.Count; k<m; k++) {
								if (
									(Controls[indexMenu].Controls[i].Controls[k] is StyledButton_SubMenu)
									&& Controls[indexMenu].Controls[i].Controls[k].Visible
								) {
									if (Controls[indexMenu].Controls[i].Controls[k].HasControls()) {
										for (int a=0,b=Controls[indexMenu].Controls[i].Controls[k].Controls.Count; a<b; a++) {
											if (
												(Controls[indexMenu].Controls[i].Controls[k].Controls[a] is StyledButton_SubMenuItem)
												&& Controls[indexMenu].Controls[i].Controls[k].Controls[a].Visible
											) {
												if (!((StyledButton_SubMenuItem)Controls[indexMenu].Controls[i].Controls[k].Controls[a]).Enabled) {
													js.Append("\r\n	Menus.ItemSet('");
													js.Append(Controls[indexMenu].Controls[i].Controls[k].Controls[a].ClientID);
													js.Append("','disable');");
												}
												if (((StyledButton_SubMenuItem)Controls[indexMenu].Controls[i].Controls[k].Controls[a]).Hidden) {
													js.Append("\r\n	Menus.ItemSet('");
													js.Append(Controls[indexMenu].Controls[i].Controls[k].Controls[a].ClientID);
													js.Append("','hide');");
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// If we are in an UpdatePanelOrAsyncPostBack, write post-wrap div tag
			if (inUpdatePanelOrAsyncPostBack) {
				stringWriter.Write("</div>");
			}

			// Register the rendered Menus
            if (!inUpdatePanelOrAsyncPostBack) {
				// The cast holds because this branch is only taken when the writer was created as
				// a CustomHtmlStringWriter at the top of the method.
				ScriptRegistration.RegisterStartupScript(this, ClientID+"_script", ((CustomHtmlStringWriter) stringWriter).Read(), false, false);
			}

			// Run JavaScript
			ScriptRegistration.RegisterStartupScript(this, ClientID+"_1", js.ToString());
		}


		/// <summary>
		/// Render The Non Menu Children.
		/// </summary>
		private void RenderNonMenuChildren(HtmlTextWriter writer) {
			if (this.HasControls()) {
				for (int i=0, l=this.Controls.Count; i<l; i++) {
					if (Controls[i].ClientID!=null) {
						// Menus are left out here because RenderMenusSubmenusAndDisplayStatements
						// renders them separately. Every other visible child is written inline in
						// the text or image cell.
						if (
							!((Controls[i] is StyledButton_Menu) || (Controls[i] is StyledButton_AjaxMenu))
							&& Controls[i].Visible
						) {
							Controls[i].RenderControl(writer);
						}
					}
				}
			}
		}


		/// <summary>
		/// Render a Button's Class with any Behavior.
		/// </summary>
		private void RenderButtonClass(HtmlTextWriter writer) {
			// behave is true only on IE, with HTC behaviours not expanded and no menu. The class
			// attribute is opened only for behave or System, so other types without behaviour get
			// no class attribute from this method.
			bool behave=!Internal_ExpandHtcBehaviors && DesignerUtils.IsIEBrowser(this) && !foundMenu;
			if (behave || Type==ButtonType.System) {
				writer.Write(" class=\"");
			}
			if (behave) {
				switch (Type) {
					case ButtonType.System:
						writer.Write("BehaveSysButtonMouse");
						break;
					case ButtonType.Standard:
					case ButtonType.StandardSmall:
						writer.Write("BehaveCmdButtonMouse");
						break;
					case ButtonType.Icon:
					case ButtonType.Icon32:
					case ButtonType.Custom:
						writer.Write("BehaveIconButtonMouse");
						break;
					case ButtonType.IconBoxed:
						writer.Write("BehaveBoxButtonMouse");
						break;
					case ButtonType.DropDown:
					case ButtonType.GreenDropDown:
					case ButtonType.ComboBox:
						writer.Write("BehaveDropDownButtonMouse");
						break;
					case ButtonType.Extended:
					case ButtonType.ExtendedSmall:
						writer.Write("BehaveExtButtonMouse");
						break;
					case ButtonType.Logo:
						writer.Write("BehaveLogoButtonMouse");
						break;
				}

			}
			if (Type==ButtonType.System) {
				// The leading space separates this from a Behave class. For example, a disabled
				// System button with behaviour gets class="BehaveSysButtonMouse
				// SysButtonDisabled".
				writer.Write(" SysButton");
				if (!Enabled) writer.Write("Disabled");
			}
			if (behave || Type==ButtonType.System) {
				writer.Write("\"");
			}
		}


		/// <summary>
		/// Render a Button's Hidden Style.
		/// </summary>
		private void RenderHiddenStyle(HtmlTextWriter writer) {
			// Hidden keeps the markup in the page and only sets display:none. Visible false, by
			// contrast, writes nothing at all.
			if (Hidden) { writer.Write(" style=\"display:none;\""); }
		}


		/// <summary>
		/// Render a Button's Menus' Identity.
		/// </summary>
		private void RenderMenu(HtmlTextWriter writer) {
			// This writes the second Act argument: the menu's client id in quotes, or the
			// JavaScript null literal when there is no menu.
			if (foundMenu) {
				writer.Write("'");
				writer.Write(Controls[indexMenu].ClientID);
				writer.Write("'");
			} else {
				writer.Write("null");
			}
		}


		/// <summary>
		/// Render the Tab Index.
		/// </summary>
		private void RenderTabIndex(HtmlTextWriter writer) {
			if (TabIndex>0) {
				writer.Write(" tabindex=\"");
				writer.Write((int) TabIndex);
				writer.Write("\"");
			}
		}


		/// <summary>
		/// Render if the StyledButton has a menu with and AJAX Menu or not with a Click Open Method
		/// </summary>
		private void RenderClickAjaxMenu(HtmlTextWriter writer) {
			// This appends two boolean Act arguments: first whether the menu opens on click, then
			// whether it is an Ajax menu. Without a menu the output is ",false,false".
			if (
				foundMenu
				&& (
				   (((Controls[indexMenu] is StyledButton_Menu) && (((StyledButton_Menu) Controls[indexMenu]).OpenMethod==OpenMethodType.Click)))
				   || ((Controls[indexMenu] is StyledButton_AjaxMenu) && (((StyledButton_AjaxMenu) Controls[indexMenu]).OpenMethod==OpenMethodType.Click))
				)
			) {
				writer.Write(",true");
			} else {
				writer.Write(",false");
			}
			if (foundMenu && (Controls[indexMenu] is StyledButton_AjaxMenu)) {
				writer.Write(",true");
			} else {
				writer.Write(",false");
			}
		}


		/// <summary>
		/// Render the Start of a Button's Tabbing Mechanism.
		/// </summary>
		private void RenderTabSelectStart(HtmlTextWriter writer, string JavaScriptFunction) {
			// This opens the anchor that wraps every non-System button so it can take keyboard
			// focus, and RenderTabSelectEnd must follow the button markup on every path. With a
			// menu, the keypress, focus and blur handlers all pass the menu id and the two
			// RenderClickAjaxMenu flags to Act. Keypress calls Act with 'up' only when
			// Clicking.Key returns false.
			if (foundMenu) {
				writer.Write("\r\n	<a");
				RenderUtils.RenderId(writer, this, "_Tip");
				if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
					writer.Write(" href=\"#gardetra\"");
				else
					writer.Write(" href=\"#\"");
				writer.Write(" class=\"NoUnder\"");
				RenderHiddenStyle(writer);
				RenderTooltipTitle(writer, foundMenu);
				RenderTabIndex(writer);
				writer.Write("\r\n		onkeypress=\"if (! Clicking.Key(event,'");
				writer.Write(ClientID);
				writer.Write("',false)) {");
				writer.Write(JavaScriptFunction);
				writer.Write(".Act('");
				writer.Write(ClientID);
				writer.Write("',");
				RenderMenu(writer);
				writer.Write(",'up',null");
				RenderClickAjaxMenu(writer);
				writer.Write(");}\"\r\n		onfocus=\"");
				writer.Write(JavaScriptFunction);
				writer.Write(".Act('");
				writer.Write(ClientID);
				writer.Write("',");
				RenderMenu(writer);
				writer.Write(",'over',true");
				RenderClickAjaxMenu(writer);
				writer.Write(")\"\r\n		onblur=\"");
				writer.Write(JavaScriptFunction);
				writer.Write(".Act('");
				writer.Write(ClientID);
				writer.Write("',");
				RenderMenu(writer);
				writer.Write(",'out',true");
				RenderClickAjaxMenu(writer);
				writer.Write(")\">");
			} else {
				// On IE with HTC behaviours not expanded, key handling comes from the Behave...Key
				// class, e.g. "NoUnder BehaveCmdButtonKey", and no focus or blur handlers are
				// written. BoxButton is excluded from this form and always gets the explicit
				// handlers in the next branch.
				if (!Internal_ExpandHtcBehaviors && DesignerUtils.IsIEBrowser(this) && (JavaScriptFunction!="BoxButton")) {
					writer.Write("\r\n	<a");
					RenderUtils.RenderId(writer, this, "_Tip");
					if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
						writer.Write(" href=\"#gardetra\"");
					else
						writer.Write(" href=\"#\"");
					RenderHiddenStyle(writer);
					RenderTooltipTitle(writer, foundMenu);
					RenderTabIndex(writer);
					writer.Write(" class=\"NoUnder Behave");
					writer.Write(JavaScriptFunction);
					writer.Write("Key\"\r\n		onkeypress=\"Clicking.Key(event,'");
					writer.Write(ClientID);
					writer.Write("',true)\">");
				} else {
					// These are explicit focus and blur handlers, with null in the menu slot
					// because no menu was found.
					writer.Write("\r\n	<a");
					RenderUtils.RenderId(writer, this, "_Tip");
					if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
						writer.Write(" href=\"#gardetra\"");
					else
						writer.Write(" href=\"#\"");
					writer.Write(" class=\"NoUnder\"");
					RenderHiddenStyle(writer);
					RenderTooltipTitle(writer, foundMenu);
					RenderTabIndex(writer);
					writer.Write("\r\n		onkeypress=\"Clicking.Key(event,'");
					writer.Write(ClientID);
					writer.Write("',true)\"\r\n		onfocus=\"");
					writer.Write(JavaScriptFunction);
					writer.Write(".Act('");
					writer.Write(ClientID);
					writer.Write("',null,'over',true");
					RenderClickAjaxMenu(writer);
					writer.Write(")\"\r\n		onblur=\"");
					writer.Write(JavaScriptFunction);
					writer.Write(".Act('");
					writer.Write(ClientID);
					writer.Write("',null,'out',true");
					RenderClickAjaxMenu(writer);
					writer.Write(")\">");
				}
			}
		}


		/// <summary>
		/// Render the End of a Button's Tabbing Mechanism.
		/// </summary>
		private void RenderTabSelectEnd(HtmlTextWriter writer) {
			writer.Write("</a>");
		}


		/// <summary>
		/// Render Event Handlers on Click Ready Buttons.
		/// </summary>
		private void RenderEventHandlers(HtmlTextWriter writer, string JavaScriptFunction) {
			// The onclick attribute is always written, but it only holds the action when
			// GetRightsGranted and GetVisibilityGranted are both true. Otherwise it is empty. With
			// a menu, the mouse handlers also carry the menu id.
			if (foundMenu) {
				writer.Write("\r\n		onclick=\"");
				if (GetRightsGranted && GetVisibilityGranted) {RenderAction(writer); }
				writer.Write("\"\r\n		onmouseover=\"");
				writer.Write(JavaScriptFunction);
				writer.Write(".Act(this.id,");
				RenderMenu(writer);
				writer.Write(",'over',null");
				RenderClickAjaxMenu(writer);
				writer.Write(")\"\r\n		onmouseout=\"");
				writer.Write(JavaScriptFunction);
				writer.Write(".Act(this.id,");
				RenderMenu(writer);
				writer.Write(",'out',null");
				RenderClickAjaxMenu(writer);
				writer.Write(")\"\r\n		onmouseup=\"");
				writer.Write(JavaScriptFunction);
				writer.Write(".Act(this.id,");
				RenderMenu(writer);
				writer.Write(",'up',null");
				RenderClickAjaxMenu(writer);

				writer.Write(")\"\r\n		oncontextmenu=\"return ContextMenu.Open(this.id,event);\"");
			} else {
				// The context menu opens through ContextMenu.Open, except in the IE behaviour
				// case, where it is suppressed with return false.
				if (!DesignerUtils.IsIEBrowser(this) || Internal_ExpandHtcBehaviors) {
					writer.Write("\r\n		onclick=\"");
					if (GetRightsGranted && GetVisibilityGranted) {RenderAction(writer); }
					writer.Write("\"\r\n		oncontextmenu=\"return ContextMenu.Open(this.id,event);\"");
				} else {
					writer.Write("\r\n		onclick=\"");
					if (GetRightsGranted && GetVisibilityGranted) {RenderAction(writer); }
					writer.Write("\"\r\n		oncontextmenu=\"return false;\"");
				}
			}
		}


		/// <summary>
		/// Render a Button's Horizontal Content Alignment.
		/// </summary>
		private void RenderButtonHorizontalAlignment(HtmlTextWriter writer) {
			switch (Align) {
				case ButtonAlign.Left:
					writer.Write(" align=\"left\"");
					break;
				case ButtonAlign.Center:
					writer.Write(" align=\"center\"");
					break;
				case ButtonAlign.Right:
					writer.Write(" align=\"right\"");
					break;
				default:
					writer.Write(" align=\"center\"");
					break;
			}
		}


		/// <summary>
		/// Render a Button's Vertical Content Alignment.
		/// </summary>
		private void RenderButtonVerticalAlignment(HtmlTextWriter writer) {
			switch (VAlign) {
				case ButtonVAlign.Top:
					writer.Write(" valign=\"top\"");
					break;
				case ButtonVAlign.Middle:
					writer.Write(" valign=\"middle\"");
					break;
				case ButtonVAlign.Bottom:
					writer.Write(" valign=\"bottom\"");
					break;
				default:
					writer.Write(" valign=\"middle\"");
					break;
			}
		}


		/// <summary>
		/// Render a Button's Width Property.
		/// </summary>
		private void RenderButtonWidth(HtmlTextWriter writer) {
			if (!Width.IsEmpty) {
				writer.Write(" width=\"");
				writer.Write(Width);
				writer.Write("\"");
			}
		}


		/// <summary>
		/// Render a Button's Width Percent Property.
		/// </summary>
		private void RenderButtonPercentWidth(HtmlTextWriter writer) {
			// Only percentage widths go on the text column's cell. Pixel widths are applied to the
			// spacer image by RenderCmdButtonWidth instead.
			if (!Width.IsEmpty && Width.Type == System.Web.UI.WebControls.UnitType.Percentage) {
				writer.Write(" width=\"");
				writer.Write(Width);
				writer.Write("\"");
			}
		}


		/// <summary>
		/// Start Enforcing the Width of a Button by wrapping Text in a Div with Overflow Hidden.
		/// </summary>
		private void RenderWidthEnforceStart(HtmlTextWriter writer) {
			// These exit conditions must match the ones in RenderWidthEnforceEnd exactly. If they
			// differ, the opening and closing div go out of balance.
			if (WidthEnforce==WidthEnforceType.Off || Width.Type==System.Web.UI.WebControls.UnitType.Percentage || Type==ButtonType.Custom || Type==ButtonType.Phantom || Type==ButtonType.System) { return; }
            int iw=0;
			// Pixel widths over 40 are reduced by each type's chrome to size the inner div. For
			// example, a 120px Standard button gets a 100px div and a 120px Icon32 button gets an
			// 80px div. Widths of 40px or less and non-pixel units are copied into the div
			// unchanged.
			if (Width.Type==System.Web.UI.WebControls.UnitType.Pixel && Width.Value>40) {
                // A little bit funky since ie7 will make it 2 pixels wider than the width wanted
				switch (Type) {
					case ButtonType.DropDown:
					case ButtonType.GreenDropDown:
					case ButtonType.ComboBox:
						iw=(int) (Width.Value-25);
						break;
					case ButtonType.Extended:
						iw=(int) (Width.Value-31);
						break;
					case ButtonType.ExtendedSmall:
						iw=(int) (Width.Value-24);
						break;
					case ButtonType.Icon:
						iw=(int) (Width.Value-24);
						break;
					case ButtonType.Icon32:
						iw=(int) (Width.Value-40);
						break;
					case ButtonType.IconBoxed:
						iw=(int) (Width.Value-26);
						break;
					case ButtonType.Standard:
						iw=(int) (Width.Value-20);
						break;
					case ButtonType.StandardSmall:
						iw=(int) (Width.Value-16);
						break;
					case ButtonType.Logo:
						iw=(int) (Width.Value-40);
						break;
				}
				writer.Write("<div");
				RenderUtils.RenderId(writer, this, "_WF");
				writer.Write(" style=\"overflow:hidden;width:");
				writer.Write(iw);
				writer.Write("px;\">");
				// MaxOnly also registers a startup script keyed ClientID+"_2". It records the
				// inner width in intendedWidth_<ClientID> and registers enforceMax_<ClientID> with
				// PageChangeActions. On an async postback the function is also scheduled at once
				// through setTimeout.
				if (WidthEnforce==WidthEnforceType.MaxOnly) {
					StringBuilder js=new StringBuilder();
					js.Append("KisO_KNoDisplay('");
					js.Append(ClientID);
					js.Append("');");
					js.Append("var intendedWidth_");
					js.Append(ClientID);
					js.Append(" = ");
					js.Append(iw);
					js.Append(";");
					js.Append("function enforceMax_");
					js.Append(ClientID);
					js.Append("() {");
					js.Append("setTimeout(\"ButtonWidth.EnforceMax('");
					js.Append(ClientID);
					js.Append("')\",200);");
					js.Append("};");
					js.Append("PageChangeActions.Register(\"enforceMax_");
					js.Append(ClientID);
					js.Append("();\");");
					if (AjaxChecks.IsInAsyncPostBack(this)) {
						js.Append("setTimeout(\"enforceMax_");
						js.Append(ClientID);
						js.Append("();\",0);");
					}
					ScriptRegistration.RegisterStartupScript(this, ClientID+"_2", js.ToString());
				}
			} else {
				writer.Write("<div");
				RenderUtils.RenderId(writer, this, "_WF");
				writer.Write(" style=\"overflow:hidden;width:");
				writer.Write(Width);
				writer.Write(";\">");
			}
		}


		/// <summary>
		/// End Enforcing the Width of a Button by wrapping Text in a Div with Overflow Hidden.
		/// </summary>
		private void RenderWidthEnforceEnd(HtmlTextWriter writer) {
			// This uses the same guard as RenderWidthEnforceStart, so a div is closed exactly when
			// one was opened.
			if (WidthEnforce==WidthEnforceType.Off || Width.Type==System.Web.UI.WebControls.UnitType.Percentage || Type==ButtonType.Custom || Type==ButtonType.Phantom || Type==ButtonType.System) { return; }
			writer.Write("</div>");
		}


		/// <summary>
		/// Get the Color string for the Buttons.
		/// </summary>
		private string ColorClassExt() {
			// This maps the colour to the short code used in CSS class names. Because of the Color
			// getter, only "Std" and "Alt" occur.
			switch (Color) {
				case ButtonColor.Standard:
					return "Std";
				case ButtonColor.Alternate:
					return "Alt";
				case ButtonColor.Blue:
					return "Blu";
				case ButtonColor.Blue_Metro:
					return "BluMet";
				case ButtonColor.Blue_2020:
					return "Blu20";
				case ButtonColor.Green:
					return "Grn";
				case ButtonColor.Green_Metro:
					return "GrnMet";
				case ButtonColor.Orange:
					return "Org";
				default:
					return "Alt";
			}
		}


		/// <summary>
		/// Get the Color Value for the Button Background.
		/// </summary>
		private bool ColorBackgroundDark(bool Standard) {
			// Standard uses the flag passed in; every other colour counts as a dark background.
			switch (Color) {
				case ButtonColor.Standard:
					return Standard;
				case ButtonColor.Alternate:
					return true;
				case ButtonColor.Blue:
					return true;
				case ButtonColor.Blue_Metro:
					return true;
				case ButtonColor.Blue_2020:
					return true;
				case ButtonColor.Green:
					return true;
				case ButtonColor.Green_Metro:
					return true;
				case ButtonColor.Orange:
					return true;
				default:
					return true;
			}
		}


		/// <summary>
		/// Get the Color Value for the Button Background for Mouse Over State.
		/// </summary>
		private bool OverBackgroundDark(bool Standard) {
			// For the hover state, Standard uses the flag passed in and every other colour counts
			// as light.
			switch (Color) {
				case ButtonColor.Standard:
					return Standard;
			}
			return false;
		}


		// --------------------------------------------------------------


		/// <summary>
		/// Render a System Button's Width Property.
		/// </summary>
		private void RenderSysButtonWidth(HtmlTextWriter writer) {
			if (!Width.IsEmpty) {
				writer.Write("width:");
				writer.Write(Width);
				writer.Write("; ");
			}
		}


		/// <summary>
		/// Render a System Button's Align Property.
		/// </summary>
		private void RenderSysButtonAlignment(HtmlTextWriter writer) {
			switch (Align) {
				case ButtonAlign.Left:
					writer.Write("text-align:left;");
					break;
				case ButtonAlign.Center:
					writer.Write("text-align:center;");
					break;
				case ButtonAlign.Right:
					writer.Write("text-align:right;");
					break;
				default:
					writer.Write("text-align:center;");
					break;
			}
		}


		/// <summary>
		/// Render a System Button's Hidden Property.
		/// </summary>
		private void RenderSysButtonHidden(HtmlTextWriter writer) {
			if (Hidden) { writer.Write("display:none;"); }
		}


		/// <summary>
		/// Render a System Button's Color when its not Default.
		/// </summary>
		private void RenderColor(HtmlTextWriter writer, string additional) {
			// A style attribute is written only when there is a colour override or extra CSS. The
			// colour comes first, then the extra text, e.g. padding-left:6px;.
			if ((!TextColorOverride.IsEmpty || additional.Length > 0)) {
				writer.Write(" style=\"");
				if (!TextColorOverride.IsEmpty) RenderUtils.RenderCSSColor(writer, TextColorOverride);
				if (additional.Length > 0) writer.Write(additional);
				writer.Write("\"");
			}
		}

		private void RenderColor(HtmlTextWriter writer) {
			RenderColor(writer, string.Empty);
		}


		/// <summary>
		/// Render the System Buttons.
		/// </summary>
		private void RenderSystemButton(HtmlTextWriter writer) {
			// A System button is a plain input that is not wrapped in the tabbing anchor. Its
			// style attribute is always written, and it may be empty.
			writer.Write("\r\n	<input");
			RenderUtils.RenderId(writer, this);
			RenderEventHandlers(writer, "SysButton");
			RenderTooltipTitle(writer, foundMenu);
			RenderTabIndex(writer);
			writer.Write(" type=\"button\" value=\"");
			RenderText(writer);
			writer.Write("\"");

			RenderButtonClass(writer);

			writer.Write(" style=\"");
			RenderSysButtonWidth(writer);
			RenderSysButtonAlignment(writer);
			RenderSysButtonHidden(writer);
			writer.Write("\"");
            if (! Enabled) writer.Write(" disabled ");
			writer.Write(">\r\n");
		}


		// --------------------------------------------------------------


		/// <summary>
		/// Render a Command Button's Class.
		/// </summary>
		private void RenderCmdButtonClass(HtmlTextWriter writer, string s) {
			// The class is built from parts. For example, Standard colour, cell "L",
			// StandardSmall, Default importance and enabled give "CmdStdLSmDefEnabled".
			writer.Write(" class=\"Cmd");
			writer.Write(ColorClassExt());
			writer.Write(s);
			if (Type==ButtonType.StandardSmall) writer.Write("Sm");
			if (Importance==ButtonImportance.Default) writer.Write("Def");
			if (Enabled) writer.Write("Enabled"); else writer.Write("Disabled");
			writer.Write("\"");
		}



		/// <summary>
		/// Render a Command Button's Surrounding Spacer GIF.
		/// </summary>
		private void RenderCmdButtonSpacer(HtmlTextWriter writer, string s) {
			// StandardSmall rows are 18px high and Standard rows 22px. The menu cell is 13px wide
			// for both, and the corner cells are 8px small or 10px standard.
			if (Type==ButtonType.StandardSmall) writer.Write(" height=\"18px\"");
			else writer.Write(" height=\"22px\"");
			if (s=="Mnu") {
				if (Type==ButtonType.StandardSmall) writer.Write(" width=\"13px\" ");
				else writer.Write(" width=\"13px\" ");
			} else {
				if (Type==ButtonType.StandardSmall) writer.Write(" width=\"8px\"");
				else writer.Write(" width=\"10px\"");
			}
			writer.Write(" src=\""+Internal_CommonImagePath+"s.gif\"");
			RenderTooltipTitle(writer, foundMenu);
		}



		/// <summary>
		/// Render a Command Button's Internal Icon Image.
		/// </summary>
		private void RenderCmdButtonIconImage(HtmlTextWriter writer) {
			// This writes two images: _Icon1 on the selectable-state matte and _Icon2 on the
			// over-state matte, each with its own Icon1 or Icon2 class. Default and Mnu mean there
			// is no icon.
			if (TypeIconImage!=ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu) {
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon1");
				if (Importance==ButtonImportance.Default) {
					Icons.RenderIcon(writer,	this, TypeIconImage, (Enabled)?Icons.State.Enabled:Icons.State.Disabled, Icons.Pixels.px16, (ColorBackgroundDark(InternalSettings_CmdButtonDefaultSelectable_Dark))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				} else {
					Icons.RenderIcon(writer,	this, TypeIconImage, (Enabled)?Icons.State.Enabled:Icons.State.Disabled, Icons.Pixels.px16, (ColorBackgroundDark(InternalSettings_CmdButtonSelectable_Dark))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				}
				if (Enabled) writer.Write(" class=\"Icon1Enabled\""); else writer.Write(" class=\"Icon1Disabled\"");
				RenderTooltipTitle(writer, foundMenu);
				writer.Write(">");
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon2");
				if (Importance==ButtonImportance.Default) {
					Icons.RenderIcon(writer, this, TypeIconImage, (Enabled)?Icons.State.Enabled:Icons.State.Disabled, Icons.Pixels.px16, (OverBackgroundDark(InternalSettings_CmdButtonDefaultOver_Dark))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				} else {
					Icons.RenderIcon(writer, this, TypeIconImage, (Enabled)?Icons.State.Enabled:Icons.State.Disabled, Icons.Pixels.px16, (OverBackgroundDark(InternalSettings_CmdButtonOver_Dark))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				}
				if (Enabled) writer.Write(" class=\"Icon2Enabled\""); else writer.Write(" class=\"Icon2Disabled\"");
				RenderTooltipTitle(writer, foundMenu);
				writer.Write(">");
			}
		}



		/// <summary>
		/// Render a Command Button's Internal Icon Image Spacer.
		/// </summary>
		private void RenderCmdButtonIconImageSpacer(HtmlTextWriter writer) {
			// The 3px gap between icon and text is only written when there is text.
			if (TypeIconImage!=ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu && Text.Length!=0) {
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Tip1");
				writer.Write(" alt=\"\" src=\""+Internal_CommonImagePath+"s.gif\" width=\"3px\" height=\"16px\" border=\"0\" align=\"absmiddle\"");
				RenderTooltipTitle(writer, foundMenu);
				writer.Write("/>");
			}
		}



		/// <summary>
		/// Render the width of the command button.
		/// </summary>
		private void RenderCmdButtonWidth(HtmlTextWriter writer) {
			int iw;
			// With no width set, the text column is 54px (standard) or 37px (small), less 19px
			// when there is an icon column; for example, 35px for a standard icon button. A pixel
			// width loses the two corner spacers (20px or 16px) and the icon column, so 120px with
			// an icon gives 120-20-19=81px. A result of 0 or less writes no width, and other units
			// pass through unchanged.
			if (Width.IsEmpty) {
				if (Type==ButtonType.StandardSmall) iw=37; else iw=54;
				if (TypeIconImage != ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu) iw-=19;
				writer.Write(" width=\"");
				writer.Write(iw + "px");
				writer.Write("\"");
			} else if (Width.Type == System.Web.UI.WebControls.UnitType.Pixel) {
				iw=(int) Width.Value;
				if (Type==ButtonType.StandardSmall) iw-=16; else iw-=20;
				if (TypeIconImage!=ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu) iw-=19;
				if (iw>0) {
					writer.Write(" width=\"");
					writer.Write(iw+"px");
					writer.Write("\"");
				}
			} else {
				writer.Write(" width=\"");
				writer.Write(Width);
				writer.Write("\"");
			}
		}



		/// <summary>
		/// Render a Button's Non-Percent Width Property.
		/// </summary>
		private void RenderButtonSpacerWidth(HtmlTextWriter writer) {
			if (Type==ButtonType.StandardSmall) writer.Write(" width=\"8px\""); else writer.Write(" width=\"10px\"");
		}



		/// <summary>
		/// Render the Command Button.
		/// </summary>
		private void RenderCmdButton(HtmlTextWriter writer) {
			// The button is laid out as a two-row table. The first row holds the left corner, an
			// optional icon cell, the text cell, an optional menu cell and the right corner. The
			// second row holds 1px-high spacer images that fix each column's width. Any cell added
			// to or removed from one row must be mirrored in the other, or the columns shift.
			RenderTabSelectStart(writer, "CmdButton");
			writer.Write("<table");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			RenderEventHandlers(writer, "CmdButton");
			writer.Write(" cellspacing=\"0\" cellpadding=\"0\"");
			RenderButtonClass(writer);
			RenderHiddenStyle(writer);
			writer.Write(">\r\n	<tr>");
			// TopLeft Corner
			writer.Write("\r\n		<td");
			RenderUtils.RenderId(writer, this, "_L");
			RenderCmdButtonClass(writer, "L");
			writer.Write("><img");
			RenderUtils.RenderId(writer, this, "_Tip1");
			writer.Write(" alt=\"\"");
			RenderCmdButtonSpacer(writer, "L");
			writer.Write(" border=\"0\"/></td>");
			// Top Middle Space
			if (TypeIconImage!=ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu && (TextPosition==ButtonTextPosition.Auto || TextPosition==ButtonTextPosition.RightOfButton)) {
				writer.Write("\r\n		<td");
				RenderUtils.RenderId(writer, this, "_I");
				RenderCmdButtonClass(writer, "C");
				RenderButtonVerticalAlignment(writer);
				writer.Write(" width=\"19px\" style=\"vertical-align:middle;padding:0;\">");
				// Render Non-Menu Children
				RenderNonMenuChildren(writer);
				RenderCmdButtonIconImage(writer);
				RenderCmdButtonIconImageSpacer(writer);
				writer.Write("</td>");
			}
			// Top Mid
			writer.Write("\r\n		<td");
			RenderUtils.RenderId(writer, this, "_C");
			RenderCmdButtonClass(writer, "C");
			RenderButtonVerticalAlignment(writer);
			RenderButtonHorizontalAlignment(writer);
			if (!Wrap) writer.Write(" nowrap");
			RenderColor(writer);
			writer.Write(">");
			// Render Width Enfrocer (Div Overflow Hidden)
			RenderWidthEnforceStart(writer);
			// Render Button Text
			RenderText(writer);
			RenderWidthEnforceEnd(writer);
			writer.Write("</td>");
			// Top Mid Space
			if (TypeIconImage!=ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu && (TextPosition!=ButtonTextPosition.Auto && TextPosition!=ButtonTextPosition.RightOfButton)) {
				writer.Write("\r\n		<td");
				RenderUtils.RenderId(writer, this, "_I");
				RenderCmdButtonClass(writer, "C");
				RenderButtonVerticalAlignment(writer);
				writer.Write(" width=\"19px\" style=\"vertical-align:middle;padding:0;\">");
				RenderCmdButtonIconImageSpacer(writer);
				RenderCmdButtonIconImage(writer);
				// Render Non-Menu Children
				RenderNonMenuChildren(writer);
				writer.Write("</td>");
			}
			// Top Mid2
			if (foundMenu && (TypeIconImage==ButtonTypeIconImage.Default || TypeIconImage==ButtonTypeIconImage.Mnu)) {
				writer.Write("\r\n		<td");
				RenderUtils.RenderId(writer, this, "_Mnu");
				RenderCmdButtonClass(writer, "Mnu");
				writer.Write("><img");
				RenderUtils.RenderId(writer, this, "_Tip2");
				writer.Write(" alt=\"\"");
				RenderCmdButtonSpacer(writer, "Mnu");
				writer.Write(" border=\"0\"/></td>");
			}
			// Top Right Corner
			writer.Write("\r\n		<td");
			RenderUtils.RenderId(writer, this, "_R");
			RenderCmdButtonClass(writer, "R");
			writer.Write("><img");
			RenderUtils.RenderId(writer, this, "_Tip3");
			writer.Write(" alt=\"\"");
			RenderCmdButtonSpacer(writer, "R");
			writer.Write(" border=\"0\"/></td>\r\n	</tr>\r\n	<tr>");
			// Width Spacers
			writer.Write("<td");
			RenderButtonSpacerWidth(writer);
			writer.Write("><img alt=\"\" src=\""+Internal_CommonImagePath+"s.gif\"");
			RenderButtonSpacerWidth(writer);
			writer.Write(" height=\"1px\" border=\"0\"/>");
			writer.Write("</td>");
			if (TypeIconImage!=ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu && (TextPosition==ButtonTextPosition.Auto || TextPosition==ButtonTextPosition.RightOfButton)) {
				writer.Write("<td width=\"19px\"><img alt=\"\" src=\""+Internal_CommonImagePath+"s.gif\" width=\"19px\" height=\"1px\" border=\"0\"/>");
				writer.Write("</td>");
			}
			writer.Write("<td");
			RenderButtonPercentWidth(writer);
			writer.Write("><img alt=\"\" src=\""+Internal_CommonImagePath+"s.gif\"");
			RenderCmdButtonWidth(writer);
			writer.Write(" height=\"1px\" border=\"0\"/>");
			writer.Write("</td>");
			if (TypeIconImage!=ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu && (TextPosition!=ButtonTextPosition.Auto && TextPosition!=ButtonTextPosition.RightOfButton)) {
				writer.Write("<td width=\"19px\"><img alt=\"\" src=\""+Internal_CommonImagePath+"s.gif\" width=\"19px\" height=\"1px\" border=\"0\"/>");
				writer.Write("</td>");
			}
			if (foundMenu && (TypeIconImage==ButtonTypeIconImage.Default || TypeIconImage==ButtonTypeIconImage.Mnu)) {
				writer.Write("<td width=\"13px\"><img alt=\"\" src=\""+Internal_CommonImagePath+"s.gif\" width=\"13px\" height=\"1px\" border=\"0\"/>");
				writer.Write("</td>");
			}
			writer.Write("<td");
			RenderButtonSpacerWidth(writer);
			writer.Write("><img alt=\"\" src=\""+Internal_CommonImagePath+"s.gif\"");
			RenderButtonSpacerWidth(writer);
			writer.Write(" height=\"1px\" border=\"0\"/>");
			writer.Write("</td>");
			// End of Table
			writer.Write("\r\n    </tr>\r\n	</table>");
			RenderTabSelectEnd(writer);
			// Preload
			if (Importance==ButtonImportance.Default) {
				if (InternalSettings_CmdButtonDefaultSelectable_Dark!=InternalSettings_CmdButtonDefaultOver_Dark) {
					ButtonTypeIconImage i=TypeIconImage;
					Icons.RenderIconPreload(writer, this, i, Icons.Pixels.px16, (InternalSettings_CmdButtonDefaultSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
					Icons.RenderIconPreload(writer, this, i, Icons.Pixels.px16, (InternalSettings_CmdButtonDefaultOver_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				} else {
					Icons.RenderIconPreload(writer, this, TypeIconImage, Icons.Pixels.px16, (InternalSettings_CmdButtonDefaultSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				}
			} else {
				if (InternalSettings_CmdButtonSelectable_Dark!=InternalSettings_CmdButtonOver_Dark) {
					Icons.RenderIconPreload(writer, this, TypeIconImage, Icons.Pixels.px16, (InternalSettings_CmdButtonSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
					Icons.RenderIconPreload(writer, this, TypeIconImage, Icons.Pixels.px16, (InternalSettings_CmdButtonOver_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				} else {
					Icons.RenderIconPreload(writer, this, TypeIconImage, Icons.Pixels.px16, (InternalSettings_CmdButtonSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				}
			}
		}


		// --------------------------------------------------------------


		/// <summary>
		/// Render an Extended Button's Class.
		/// </summary>
		private void RenderExtButtonClass(HtmlTextWriter writer, string s) {
			// For example, Standard colour, cell "R", TextSize Auto and enabled give
			// "ExtStdRLargeEnabled", because Auto is treated as Large. The left cell instead adds
			// Normal for Extended, or SmMnu or SmDef for ExtendedSmall depending on whether a menu
			// was found.
			writer.Write(" class=\"Ext");
			writer.Write(ColorClassExt());
			writer.Write(s);
			if (s=="L") {
				switch (Type) {
					case ButtonType.ExtendedSmall:
						if (foundMenu) { writer.Write("SmMnu"); } else { writer.Write("SmDef"); }
						break;
					case ButtonType.Extended:
						writer.Write("Normal");
						break;
				}
			} else {
				if (TextSize==ButtonTextSizeType.Large) writer.Write("Large");
				else if (TextSize==ButtonTextSizeType.Small) writer.Write("Small");
				else writer.Write("Large");
			}
			if (Enabled) writer.Write("Enabled"); else writer.Write("Disabled");
			writer.Write("\"");
		}



		/// <summary>
		/// Render an Extended Button's Image.
		/// </summary>
		private void RenderExtButtonImage(HtmlTextWriter writer) {
			// Extended buttons show a 16px icon pair with a 3px margin. ExtendedSmall shows only a
			// 15px transparent spacer in its place.
			if (Type==ButtonType.Extended) {
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon1");
				if (Importance==ButtonImportance.Default) {
					Icons.RenderIcon(writer,	this, ((ButtonTypeIconImage) TypeExtendedImage), (Enabled)?Icons.State.Enabled:Icons.State.Disabled, Icons.Pixels.px16, (ColorBackgroundDark(InternalSettings_CmdButtonDefaultSelectable_Dark))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				} else {
					Icons.RenderIcon(writer,	this, ((ButtonTypeIconImage) TypeExtendedImage), (Enabled)?Icons.State.Enabled:Icons.State.Disabled, Icons.Pixels.px16, (ColorBackgroundDark(InternalSettings_CmdButtonDefaultSelectable_Dark))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				}
				if (Enabled) writer.Write(" class=\"Icon1Enabled\""); else writer.Write(" class=\"Icon1Disabled\"");
				RenderTooltipTitle(writer, foundMenu);
				writer.Write(" style=\"margin:3px;\">");
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon2");
				if (Importance==ButtonImportance.Default) {
					Icons.RenderIcon(writer,	this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.State.Enabled, Icons.Pixels.px16, (OverBackgroundDark(InternalSettings_CmdButtonDefaultOver_Dark))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				} else {
					Icons.RenderIcon(writer,	this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.State.Enabled, Icons.Pixels.px16, (OverBackgroundDark(InternalSettings_CmdButtonDefaultOver_Dark))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				}
				if (Enabled) writer.Write(" class=\"Icon2Enabled\""); else writer.Write(" class=\"Icon2Disabled\"");
				RenderTooltipTitle(writer, foundMenu);
				writer.Write(" style=\"margin:3px;\">");
			} else if (Type==ButtonType.ExtendedSmall) {
				writer.Write("<img alt=\"\" src=\""+Internal_CommonImagePath+"s.gif\" width=\"15px\" height=\"15px\" border=\"0\"/>");
			}
		}



		/// <summary>
		/// Render an Extended's Button's Image Cell Width.
		/// </summary>
		private void RenderExtButtonCellWidth(HtmlTextWriter writer) {
			switch (Type) {
				case ButtonType.Extended:
					writer.Write("width=\"22px\"");
					break;
				case ButtonType.ExtendedSmall:
					writer.Write("width=\"15px\"");
					break;
			}
		}



		/// <summary>
		/// Render the Extended Button.
		/// </summary>
		private void RenderExtButton(HtmlTextWriter writer) {
			// With text or child controls, the image and text cells are ordered by TextPosition.
			// With neither, only the image cell is written.
			if (this.HasControls() || Text.Length!=0) {
				RenderTabSelectStart(writer, "ExtButton");
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "ExtButton");
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
				RenderButtonClass(writer);
				RenderHiddenStyle(writer);
				writer.Write(">\r\n	<tr>");
				if (TextPosition==ButtonTextPosition.Auto || TextPosition==ButtonTextPosition.RightOfButton) {
					writer.Write("\r\n		<td align=\"middle\"");
					RenderUtils.RenderId(writer, this, "_L");
					RenderExtButtonClass(writer, "L");
					writer.Write(">");
					RenderExtButtonImage(writer);
					writer.Write("</td>\r\n		<td align=\"middle\"");
					RenderUtils.RenderId(writer, this, "_R");
					RenderExtButtonClass(writer, "R");
					RenderButtonVerticalAlignment(writer);
					if (!Wrap) writer.Write(" nowrap");
					RenderColor(writer, "padding-left:6px;");
					writer.Write(">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					RenderText(writer);
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					RenderWidthEnforceEnd(writer);
					writer.Write("</td>");
				} else {
					writer.Write("\r\n		<td align=\"middle\"");
					RenderUtils.RenderId(writer, this, "_R");
					RenderExtButtonClass(writer, "R");
					RenderButtonVerticalAlignment(writer);
					if (!Wrap) writer.Write(" nowrap");
					RenderColor(writer, "padding-right:6px;");
					writer.Write(">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					RenderText(writer);
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					RenderWidthEnforceEnd(writer);
					writer.Write("</td>\r\n		<td align=\"middle\"");
					RenderUtils.RenderId(writer, this, "_L");
					RenderExtButtonClass(writer, "L");
					writer.Write(">");
					RenderExtButtonImage(writer);
					writer.Write("</td>");
				}
				writer.Write("\r\n	</tr>\r\n	</table>");
				RenderTabSelectEnd(writer);
			} else {
				RenderTabSelectStart(writer, "ExtButton");
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "ExtButton");
				RenderButtonClass(writer);
				RenderHiddenStyle(writer);
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"><tr>");
				writer.Write("<td align=\"middle\"");
				RenderUtils.RenderId(writer, this, "_L");
				RenderExtButtonClass(writer, "L");
				writer.Write(">");
				RenderExtButtonImage(writer);
				writer.Write("</td>");
				writer.Write("</tr></table>");
				RenderTabSelectEnd(writer);
			}
			// Preload
			if (Importance==ButtonImportance.Default) {
				if (InternalSettings_CmdButtonDefaultSelectable_Dark!=InternalSettings_CmdButtonDefaultOver_Dark) {
					Icons.RenderIconPreload(writer, this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.Pixels.px16, (InternalSettings_CmdButtonDefaultSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
					Icons.RenderIconPreload(writer, this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.Pixels.px16, (InternalSettings_CmdButtonDefaultOver_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				} else {
					Icons.RenderIconPreload(writer, this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.Pixels.px16, (InternalSettings_CmdButtonDefaultSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				}
			} else {
				if (InternalSettings_CmdButtonDefaultSelectable_Dark!=InternalSettings_CmdButtonDefaultOver_Dark) {
					Icons.RenderIconPreload(writer, this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.Pixels.px16, (InternalSettings_CmdButtonDefaultSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
					Icons.RenderIconPreload(writer, this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.Pixels.px16, (InternalSettings_CmdButtonDefaultOver_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				} else {
					Icons.RenderIconPreload(writer, this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.Pixels.px16, (InternalSettings_CmdButtonDefaultSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				}
			}
		}


		// --------------------------------------------------------------


		/// <summary>
		/// Render an Icon Button's Class.
		/// </summary>
		private void RenderIconButtonClass(HtmlTextWriter writer, string s) {
			writer.Write(" class=\"Icon");
			writer.Write(s);
			if (InternalSettings_RegionDark) writer.Write("Dark");
			// Icons ordered before BlankStd are drawn as an image pair, and their left cell gets
			// the Double class. This relies on the member order of ButtonTypeIconImage.
			if (TypeIconImage<ButtonTypeIconImage.Blank && s=="L") writer.Write("Double");
			// Under Auto, Icon32 text gets the Large class and Icon text does not.
			if (s=="R" && (TextSize==ButtonTextSizeType.Large || (TextSize==ButtonTextSizeType.Auto && Type==ButtonType.Icon32))) writer.Write("Large");
			if (Enabled) writer.Write("Enabled"); else writer.Write("Disabled");
			writer.Write("\"");
		}



		/// <summary>
		/// Render an Icon Button's Image.
		/// </summary>
		private void RenderIconButtonImage(HtmlTextWriter writer) {
			// Icons before BlankStd get the normal or disabled image plus an Over image. Later
			// values get a single image with the id _Icon.
			if (TypeIconImage<ButtonTypeIconImage.Blank) {
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon1");
				Icons.RenderIcon(writer,	this, TypeIconImage, (Enabled)?Icons.State.Enabled:Icons.State.Disabled, ((Type==ButtonType.Icon32)?Icons.Pixels.px32:Icons.Pixels.px16), ((InternalSettings_RegionDark)&&(Type!=ButtonType.IconBoxed))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				if (Enabled) writer.Write(" class=\"Icon1Enabled\""); else writer.Write(" class=\"Icon1Disabled\"");
				RenderTooltipTitle(writer, foundMenu);
				writer.Write("/>");
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon2");
				Icons.RenderIcon(writer,	this, TypeIconImage, Icons.State.Over, ((Type==ButtonType.Icon32)?Icons.Pixels.px32:Icons.Pixels.px16), ((InternalSettings_RegionDark)&&(Type!=ButtonType.IconBoxed))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				if (Enabled) writer.Write(" class=\"Icon2Enabled\""); else writer.Write(" class=\"Icon2Disabled\"");
				RenderTooltipTitle(writer, foundMenu);
				writer.Write("/>");
			} else {
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon");
				Icons.RenderIcon(writer,	this, TypeIconImage, (Enabled)?Icons.State.Enabled:Icons.State.Disabled, ((Type==ButtonType.Icon32)?Icons.Pixels.px32:Icons.Pixels.px16), ((InternalSettings_RegionDark)&&(Type!=ButtonType.IconBoxed))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				RenderTooltipTitle(writer, foundMenu);
				writer.Write("/>");
			}
		}



		/// <summary>
		/// Render the Icon Button.
		/// </summary>
		private void RenderIconButton(HtmlTextWriter writer) {
			if (this.HasControls() || Text.Length!=0) {
				RenderTabSelectStart(writer, "IconButton");
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "IconButton");
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
				RenderButtonClass(writer);
				RenderHiddenStyle(writer);
				writer.Write(">\r\n	<tr>");
				if (TextPosition==ButtonTextPosition.Auto || TextPosition==ButtonTextPosition.RightOfButton) {
					writer.Write("\r\n		<td");
					RenderUtils.RenderId(writer, this, "_L");
					RenderIconButtonClass(writer, "L");
					writer.Write(" valign=\"top\">");
					RenderIconButtonImage(writer);
					writer.Write("</td>\r\n		<td");
					RenderUtils.RenderId(writer, this, "_R");
					RenderIconButtonClass(writer, "R");
					RenderButtonVerticalAlignment(writer);
					if (!Wrap) writer.Write(" nowrap");
					RenderColor(writer, "padding-left:3px;");
					writer.Write(">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					RenderText(writer);
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					RenderWidthEnforceEnd(writer);
					writer.Write("</td>");
				} else {
					writer.Write("\r\n		<td");
					RenderUtils.RenderId(writer, this, "_R");
					RenderIconButtonClass(writer, "R");
					RenderButtonVerticalAlignment(writer);
					if (!Wrap) writer.Write(" nowrap");
					RenderColor(writer, "padding-right:3px;");
					writer.Write(">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					RenderText(writer);
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					RenderWidthEnforceEnd(writer);
					writer.Write("</td>\r\n		<td");
					RenderUtils.RenderId(writer, this, "_L");
					RenderIconButtonClass(writer, "L");
					writer.Write(" valign=\"top\">");
					RenderIconButtonImage(writer);
					writer.Write("</td>");
				}
				writer.Write("\r\n	</tr>\r\n	</table>");
				RenderTabSelectEnd(writer);
			} else {
				RenderTabSelectStart(writer, "IconButton");
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "IconButton");
				RenderButtonClass(writer);
				RenderHiddenStyle(writer);
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"><tr>\r\n		<td");
				RenderUtils.RenderId(writer, this, "_L");
				RenderIconButtonClass(writer, "L");
				writer.Write(">");
				RenderIconButtonImage(writer);
				writer.Write("</td></tr></table>");
				RenderTabSelectEnd(writer);
			}
			// Preload
			Icons.RenderIconPreload(writer, this, TypeIconImage, (Type==ButtonType.Icon32)?Icons.Pixels.px32:Icons.Pixels.px16, ((InternalSettings_RegionDark)&&(Type!=ButtonType.IconBoxed))?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
		}


		// --------------------------------------------------------------


		/// <summary>
		/// Render a Logo Button's Class.
		/// </summary>
		private void RenderLogoButtonClass(HtmlTextWriter writer, string s) {
			writer.Write(" class=\"Logo");
			writer.Write(ColorClassExt());
			writer.Write(s);
			if (Enabled) writer.Write("Enabled"); else writer.Write("Disabled");
			writer.Write("\"");
		}


		/// <summary>
		/// Render the Logo Button.
		/// </summary>
		private void RenderLogoButton(HtmlTextWriter writer) {
			// Only Text decides the layout here. Child controls go in the left cell, which comes
			// after the text when TextPosition is neither Auto nor RightOfButton.
			if (Text.Length!=0) {
				RenderTabSelectStart(writer, "LogoButton");
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "LogoButton");
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
				RenderButtonClass(writer);
				RenderHiddenStyle(writer);
				writer.Write(">\r\n	<tr>");
				// Left Button
				if (TextPosition==ButtonTextPosition.Auto || TextPosition==ButtonTextPosition.RightOfButton) {
					writer.Write("\r\n		<td");
					RenderUtils.RenderId(writer, this, "_L");
					RenderLogoButtonClass(writer, "L");
					writer.Write(" valign=\"top\">");
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					writer.Write("</td>");
				}
				// Render Button Text
				writer.Write("\r\n		<td");
				RenderUtils.RenderId(writer, this, "_R");
				RenderLogoButtonClass(writer, "R");
				RenderButtonVerticalAlignment(writer);
				if (!Wrap) writer.Write(" nowrap");
				if (TextPosition==ButtonTextPosition.Auto || TextPosition==ButtonTextPosition.RightOfButton) {
					RenderColor(writer, "padding-left:7px;");
				} else {
					RenderColor(writer, "padding-right:7px;");
				}
				writer.Write(">");
				// Render Width Enfrocer (Div Overflow Hidden)
				RenderWidthEnforceStart(writer);
				// Render Button Text
				RenderText(writer);
				RenderWidthEnforceEnd(writer);
				writer.Write("</td>");
				// Right Button
				if (TextPosition!=ButtonTextPosition.Auto && TextPosition!=ButtonTextPosition.RightOfButton) {
					writer.Write("\r\n		<td");
					RenderUtils.RenderId(writer, this, "_L");
					RenderLogoButtonClass(writer, "L");
					writer.Write(" valign=\"top\">");
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					writer.Write("</td>");
				}
				writer.Write("\r\n	</tr>\r\n	</table>");
				RenderTabSelectEnd(writer);
			} else {
				RenderTabSelectStart(writer, "LogoButton");
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "LogoButton");
				RenderButtonClass(writer);
				RenderHiddenStyle(writer);
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"><tr>\r\n		<td");
				RenderUtils.RenderId(writer, this, "_L");
				RenderLogoButtonClass(writer, "L");
				writer.Write(">");
				// Render Non-Menu Children
				RenderNonMenuChildren(writer);
				writer.Write("</td></tr></table>");
				RenderTabSelectEnd(writer);
			}
		}


		// --------------------------------------------------------------


		/// <summary>
		/// Render the Box Button's Image.
		/// </summary>
		private void RenderBoxButtonImage(HtmlTextWriter writer) {
			// Two images are written only when the selectable and over mattes differ. Otherwise a
			// single _Icon image serves both states.
			if (InternalSettings_BoxButtonSelectable_Dark!=InternalSettings_BoxButtonOver_Dark) {
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon1");
				Icons.RenderIcon(writer,	this, ((ButtonTypeIconImage) TypeExtendedImage), (Enabled)?Icons.State.Enabled:Icons.State.Disabled, Icons.Pixels.px16, (InternalSettings_BoxButtonSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				if (Enabled) writer.Write(" class=\"Icon1Enabled\""); else writer.Write(" class=\"Icon1Disabled\"");
				RenderTooltipTitle(writer, foundMenu);
				writer.Write(">");
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon2");
				Icons.RenderIcon(writer,	this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.State.Enabled, Icons.Pixels.px16, (InternalSettings_BoxButtonOver_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				if (Enabled) writer.Write(" class=\"Icon2Enabled\""); else writer.Write(" class=\"Icon2Disabled\"");
				RenderTooltipTitle(writer, foundMenu);
				writer.Write(">");
			} else {
				writer.Write("<img");
				RenderUtils.RenderId(writer, this, "_Icon");
				Icons.RenderIcon(writer,	this, ((ButtonTypeIconImage) TypeExtendedImage), (Enabled)?Icons.State.Enabled:Icons.State.Disabled, Icons.Pixels.px16, (InternalSettings_BoxButtonSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				RenderTooltipTitle(writer, foundMenu);
				writer.Write(">");
			}
		}


		/// <summary>
		/// Render an Icon Border Button's Class.
		/// </summary>
		private void RenderIconBoxClass(HtmlTextWriter writer, string s) {
			writer.Write(" class=\"");
			// The outer table (empty suffix) always carries BehaveBoxButtonMouse, whatever the
			// browser. For example, Reduced importance, cell "R" and enabled give
			// "BoxButtonFadedREnabled".
			if (s=="") writer.Write("BehaveBoxButtonMouse ");
			writer.Write("BoxButton");
			if (Importance==ButtonImportance.Reduced) writer.Write("Faded");
			writer.Write(s);
			if (Enabled) writer.Write("Enabled"); else writer.Write("Disabled");
			writer.Write("\"");
		}


		/// <summary>
		/// Render the Icon Box Button.
		/// </summary>
		private void RenderIconBoxButton(HtmlTextWriter writer) {
			// The anchor is opened before the layout test, so both layouts are closed by the
			// single RenderTabSelectEnd at the end.
			RenderTabSelectStart(writer, "BoxButton");
			if (this.HasControls() || Text.Length!=0) {
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "BoxButton");
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
				RenderIconBoxClass(writer, "");
				RenderHiddenStyle(writer);
				RenderButtonWidth(writer);
				writer.Write("><tr>");
				if (TextPosition==ButtonTextPosition.Auto || TextPosition==ButtonTextPosition.RightOfButton) {
					writer.Write("\r\n			<td valign=\"top\" width=\"16px\">");
					RenderBoxButtonImage(writer);
					writer.Write("</td>\r\n			<td");
					RenderUtils.RenderId(writer, this, "_R");
					RenderIconBoxClass(writer, "R");
					RenderButtonHorizontalAlignment(writer);
					RenderButtonVerticalAlignment(writer);
					RenderColor(writer);
					if (!Wrap) writer.Write(" nowrap");
					writer.Write(" style=\"padding:0px 3px 0px 3px;\">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					RenderText(writer);
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					RenderWidthEnforceEnd(writer);
					writer.Write("</td>");
				} else {
					writer.Write("\r\n			<td");
					RenderUtils.RenderId(writer, this, "_R");
					RenderIconBoxClass(writer, "R");
					RenderButtonHorizontalAlignment(writer);
					RenderButtonVerticalAlignment(writer);
					RenderColor(writer);
					if (!Wrap) writer.Write(" nowrap");
					writer.Write(" style=\"padding:0px 3px 0px 3px;\">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					RenderText(writer);
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					RenderWidthEnforceEnd(writer);
					writer.Write("</td>\r\n			<td valign=\"top\" width=\"16px\">");
					RenderBoxButtonImage(writer);
					writer.Write("</td>");
				}
				writer.Write("\r\n		</tr></table>");
			} else {
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "BoxButton");
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
				RenderIconBoxClass(writer, "");
				RenderHiddenStyle(writer);
				writer.Write("><tr>\r\n			<td>");
				RenderBoxButtonImage(writer);
				writer.Write("</td></tr></table>");
			}
			RenderTabSelectEnd(writer);
			// Preload
			if (InternalSettings_BoxButtonSelectable_Dark!=InternalSettings_BoxButtonOver_Dark) {
				Icons.RenderIconPreload(writer, this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.Pixels.px16, (InternalSettings_BoxButtonSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
				Icons.RenderIconPreload(writer, this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.Pixels.px16, (InternalSettings_BoxButtonOver_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
			} else {
				Icons.RenderIconPreload(writer, this, ((ButtonTypeIconImage) TypeExtendedImage), Icons.Pixels.px16, (InternalSettings_BoxButtonSelectable_Dark)?Icons.Matte.Dark:Icons.Matte.Light, IconSet);
			}
		}


		// --------------------------------------------------------------


		/// <summary>
		/// Render a DropDown Button's Image.
		/// </summary>
		private void RenderDropDownButtonImage(HtmlTextWriter writer) {
			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_Icon");
			Icons.RenderIcon(writer,	this, ((ButtonTypeIconImage) TypeExtendedImage), (Enabled)?Icons.State.Enabled:Icons.State.Disabled, Icons.Pixels.px16, Icons.Matte.Light, IconSet);
			RenderTooltipTitle(writer, foundMenu);
			writer.Write(">");
		}



		/// <summary>
		/// Render a DropDown Button's Indicator.
		/// </summary>
		private void RenderDropDownIndicator(HtmlTextWriter writer) {
			// The hover image uses the same Over file whether or not the button is enabled; only
			// its class tells the two states apart.
			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_Icon1");
			writer.Write(" alt=\"\" width=\"15px\" height=\"15px\" ");
			writer.Write("src=\""+Internal_Icon16Path);
			if (Enabled) writer.Write("icon_DropDown_Enabled.png\" class=\"Icon1Enabled\""); else writer.Write("icon_DropDown_Disabled.png\" class=\"Icon1Disabled\"");
			RenderTooltipTitle(writer, foundMenu);
			writer.Write(" border=\"0\"/>");
			writer.Write("<img");
			RenderUtils.RenderId(writer, this, "_Icon2");
			writer.Write(" alt=\"\" width=\"15px\" height=\"15px\" ");
			writer.Write("src=\""+Internal_Icon16Path);
			if (Enabled) writer.Write("icon_DropDown_Over.png\" class=\"Icon2Enabled\""); else writer.Write("icon_DropDown_Over.png\" class=\"Icon2Disabled\"");
			RenderTooltipTitle(writer, foundMenu);
			writer.Write(" border=\"0\"/>");
		}


		/// <summary>
		/// Render a DropDown Button's Class.
		/// </summary>
		private void RenderDropDownButtonClass(HtmlTextWriter writer, string s) {
			// For example, GreenDropDown with cell "R", disabled, gives
			// "GreenDropDownButtonRDisabled". A ComboBox outer table gives
			// "BehaveDropDownButtonMouse DropDownButtonComboEnabled".
			writer.Write(" class=\"");
			if (s=="") writer.Write("BehaveDropDownButtonMouse ");
			if (s=="R" && Type==ButtonType.GreenDropDown) writer.Write("Green");
			writer.Write("DropDownButton");
			if (s=="" && Type==ButtonType.ComboBox) writer.Write("Combo");
			writer.Write(s);
			if (Enabled) writer.Write("Enabled"); else writer.Write("Disabled");
			writer.Write("\"");
		}


		/// <summary>
		/// Render the DropDown Button.
		/// </summary>
		private void RenderDropDownButton(HtmlTextWriter writer) {
			RenderTabSelectStart(writer, "DropDownButton");
			if (Type!=ButtonType.ComboBox) {

				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "DropDownButton");
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
				RenderDropDownButtonClass(writer, "");
				RenderHiddenStyle(writer);
				RenderButtonWidth(writer);
				writer.Write("><tr>");
				// Only RightOfButton puts the indicator first. Auto and every other position put
				// the image cell first and the indicator last.
				if (TextPosition==ButtonTextPosition.RightOfButton) {
					writer.Write("\r\n			<td valign=\"top\" width=\"15px\">");
					RenderDropDownIndicator(writer);
					writer.Write("</td>");
					writer.Write("\r\n			<td style=\"padding:0px 3px 0px 3px;\"");
					RenderDropDownButtonClass(writer, "R");
					RenderButtonHorizontalAlignment(writer);
					RenderButtonVerticalAlignment(writer);
					RenderColor(writer);
					if (!Wrap) writer.Write(" nowrap");
					RenderUtils.RenderId(writer, this, "_R");
					writer.Write(">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					writer.Write("<span");
					RenderUtils.RenderId(writer, this, "_focus");   // needed by KEvtDispatchOnButtonKeyToMenuIfOpen so that button can become the focused item again after Escape
					writer.Write(">");
					RenderText(writer);
					writer.Write("</span>");
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					RenderWidthEnforceEnd(writer);
					writer.Write("</td>");
					// The image cell is always written, and it is hidden with display:none when
					// the icon image is Default, Mnu or Blank. The _Icon image is therefore
					// present in the markup either way.
					writer.Write("\r\n            <td valign=\"top\""+((TypeIconImage!=ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu && TypeIconImage!=ButtonTypeIconImage.Blank)?"":" style=\"display:none;\"")+" width=\"16px\">");
					RenderDropDownButtonImage(writer);
					writer.Write("</td>");
				} else {
					writer.Write("\r\n            <td valign=\"top\""+((TypeIconImage!=ButtonTypeIconImage.Default && TypeIconImage!=ButtonTypeIconImage.Mnu && TypeIconImage!=ButtonTypeIconImage.Blank)?"":" style=\"display:none;\"")+" width=\"16px\">");
					RenderDropDownButtonImage(writer);
					writer.Write("</td>");
					writer.Write("\r\n			<td style=\"padding:0px 3px 0px 3px;\"");
					RenderDropDownButtonClass(writer, "R");
					RenderButtonHorizontalAlignment(writer);
					RenderButtonVerticalAlignment(writer);
					RenderColor(writer);
					if (!Wrap) writer.Write(" nowrap");
					RenderUtils.RenderId(writer, this, "_R");
					writer.Write(">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					writer.Write("<span");
					RenderUtils.RenderId(writer, this, "_focus");   // needed by KEvtDispatchOnButtonKeyToMenuIfOpen so that button can become the focused item again after Escape
					writer.Write(">");
					RenderText(writer);
					writer.Write("</span>");
					// Render Non-Menu Children
					RenderNonMenuChildren(writer);
					RenderWidthEnforceEnd(writer);
					writer.Write("</td>");
					writer.Write("\r\n			<td valign=\"top\" width=\"15px\">");
					RenderDropDownIndicator(writer);
					writer.Write("</td>");
				}
				writer.Write("\r\n		</tr></table>");
			} else {
				// A combo box button is just the image cell, with no text or indicator.
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "DropDownButton");
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
				RenderDropDownButtonClass(writer, "");
				RenderHiddenStyle(writer);
				writer.Write("><tr>\r\n			<td>");
				RenderDropDownButtonImage(writer);
				writer.Write("</td></tr></table>");
			}
			RenderTabSelectEnd(writer);
		}


		// --------------------------------------------------------------


		/// <summary>
		/// Render a Custom Button's Class.
		/// </summary>
		private void RenderCustomButtonClass(HtmlTextWriter writer, string s) {
			writer.Write(" class=\"Icon");
			writer.Write(s);
			if (InternalSettings_RegionDark) writer.Write("Dark");
			// Unlike Icon32 buttons, an Auto text size never yields Large here.
			if (TextSize==ButtonTextSizeType.Large && s=="R") writer.Write("Large");
			if (Enabled) writer.Write("Enabled"); else writer.Write("Disabled");
			writer.Write("\"");
		}


		/// <summary>
		/// Render an Custom Button.
		/// </summary>
		private void RenderCustomButton(HtmlTextWriter writer) {
			// Custom buttons reuse the IconButton client object and the Icon classes. Child
			// controls only get a cell when there are any.
			if (Text.Length!=0) {
				RenderTabSelectStart(writer, "IconButton");
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "IconButton");
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"");
				RenderButtonClass(writer);
				RenderHiddenStyle(writer);
				writer.Write(">\r\n	<tr>");
				if (TextPosition==ButtonTextPosition.Auto || TextPosition==ButtonTextPosition.RightOfButton) {
					if (HasControls()) {
						writer.Write("\r\n		<td");
						RenderUtils.RenderId(writer, this, "_L");
						RenderCustomButtonClass(writer, "L");
						writer.Write(" valign=\"top\" style=\"padding-right:3px\">");
						// Render Non-Menu Children
						RenderNonMenuChildren(writer);
						writer.Write("</td>");
					}
					writer.Write("\r\n\r\n        <td");
					RenderUtils.RenderId(writer, this, "_R");
					RenderCustomButtonClass(writer, "R");
					RenderButtonVerticalAlignment(writer);
					RenderColor(writer);
					if (!Wrap) writer.Write(" nowrap");
					writer.Write(">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					RenderText(writer);
					RenderWidthEnforceEnd(writer);
					writer.Write("</td>");
				} else {
					writer.Write("\r\n		<td");
					RenderUtils.RenderId(writer, this, "_R");
					RenderCustomButtonClass(writer, "R");
					RenderButtonVerticalAlignment(writer);
					RenderColor(writer);
					if (!Wrap) writer.Write(" nowrap");
					writer.Write(">");
					// Render Width Enfrocer (Div Overflow Hidden)
					RenderWidthEnforceStart(writer);
					// Render Button Text
					RenderText(writer);
					// Width enforcement never applies to Custom buttons, so the Start call above
					// writes nothing and no matching End is needed.
					writer.Write("</td>");
					if (HasControls()) {
						writer.Write("\r\n		<td");
						RenderUtils.RenderId(writer, this, "_L");
						RenderCustomButtonClass(writer, "L");
						writer.Write(" valign=\"top\" style=\"padding-left:3px\">");
						// Render Non-Menu Children
						RenderNonMenuChildren(writer);
						writer.Write("</td>");
					}
				}
				writer.Write("\r\n	</tr>\r\n	</table>");
				RenderTabSelectEnd(writer);
			} else {
				RenderTabSelectStart(writer, "IconButton");
				writer.Write("<table");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderEventHandlers(writer, "IconButton");
				RenderButtonClass(writer);
				RenderHiddenStyle(writer);
				writer.Write(" cellpadding=\"0\" cellspacing=\"0\"><tr>\r\n		<td");
				RenderUtils.RenderId(writer, this, "_L");
				RenderCustomButtonClass(writer, "L");
				writer.Write(">");
				// Render Non-Menu Children
				RenderNonMenuChildren(writer);
				writer.Write("</td></tr></table>");
				RenderTabSelectEnd(writer);
			}
		}


		// --------------------------------------------------------------


		/// <summary>
		/// Render a Phantom Button.
		/// </summary>
		private void RenderPhantomButton(HtmlTextWriter writer) {
			// A Phantom button has no visible markup. It is only an empty span whose phantomClick
			// attribute carries the action, and the action is written only when rights and
			// visibility are granted.
			if (HtmlComments) writer.Write("<!-- Phantom Button :  "+ClientID+" -->");
			writer.Write("<span");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			writer.Write(" phantomClick=\"");
			if (GetRightsGranted && GetVisibilityGranted) {RenderAction(writer); };
			writer.Write("\">");
			writer.Write("</span>");
		}
	}
}
