using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	[DefaultProperty("Text"), ParseChildren(false)]
	[ToolboxData("<{0}:BoundBox_Foot_Note runat=server></{0}:BoundBox_Foot_Note>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.BoundBox_Foot_Note.bmp")]
	public class BoundBox_Foot_Note : WidgetWithSkin_Text, IWidgetEnableByJavaScript, IWidgetHideByJavaScript,
	IWidgetTextChangeByJavaScript,
	IWidgetRightsAware, IWidgetVisibilityAware
	{
		// ##############################################
		// Public constructors
		// ##############################################
		public BoundBox_Foot_Note() : base() {}
		public BoundBox_Foot_Note(string text) : base() 
		{
			Text = text;
		}

		// ######################################################
		// IWidget Rights and Visibility        IWidget_RightsAndVis
		// ######################################################
		
		// *******************************************
		// RightsString - Required
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(""),
		Description("The rights string passed to the rightsGranted function on the Page.") ]
		public string RightsString
		{
			get {
				string tmp = (string)ViewState["RightsString"];
				return (tmp == null) ? String.Empty : tmp;
			}
			set { ViewState["RightsString"] = value; }
		}

		// *******************************************
		// RightsBehavior
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(RightsBehaviorType.Disable),
		Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}") ]
		public RightsBehaviorType RightsBehavior
		{
			get {
				object tmp = ViewState["RightsBehavior"];
				return tmp == null ? RightsBehaviorType.Ask : (RightsBehaviorType)tmp;
			}
			set { ViewState["RightsBehavior"] = value; }
		}

		// *******************************************
		// RightsOverrideSkip
		// *******************************************
		public bool RightsOverrideSkip
		{
			get {
				object tmp = ViewState["RightsOverrideSkip"];
				return tmp != null && (bool)tmp;
			}
			set { ViewState["RightsOverrideSkip"] = value; }
		}

		// *******************************************
		// VisibilityString - Required
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(""),
		Description("The visibility string passed to the visibilityGranted function on the Page.") ]
		public string VisibilityString
		{
			get {
				string tmp = (string)ViewState["VisibilityString"];
				return (tmp == null) ? String.Empty : tmp;
			}
			set { ViewState["VisibilityString"] = value; }
		}

		// *******************************************
		// VisibilityBehavior
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(VisibilityBehaviorType.Remove),
		Description("The method of hiding the control when visibility is not granted. {Remove, Hide}") ]
		public VisibilityBehaviorType VisibilityBehavior
		{
			get {
				object tmp = ViewState["VisibilityBehavior"];
				return tmp == null ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType)tmp;
			}
			set { ViewState["VisibilityBehavior"] = value; }
		}

		// *******************************************
		// VisibilityOverrideSkip
		// *******************************************
		public bool VisibilityOverrideSkip
		{
			get {
				object tmp = ViewState["VisibilityOverrideSkip"];
				return tmp != null && (bool)tmp;
			}
			set { ViewState["VisibilityOverrideSkip"] = value; }
		}

		// *******************************************
		// Required storage for Get..._RightsGranted and _VisibilityGranted
		// *******************************************
		private System.Nullable<bool> _RightsGranted = null;
		private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;
		private System.Nullable<bool> _VisibilityGranted = null;

		// *******************************************
		// GetRightsGranted
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(true),
		Description("Are rights Granted {True, False}") ]
		internal virtual bool GetRightsGranted
		{
			get {
				if (RightsString == null || RightsString.Length == 0)
				{
					return true;
				}
				else if (_RightsGranted.HasValue)
				{
					return _RightsGranted.Value;
				}
				else
				{
					_RightsGranted = true;
					IRightsInfo mypage = Page as IRightsInfo;
					if (mypage != null)
					{
						if (!RightsOverrideSkip) ReadRightsOverride();
						if (RightsString == null || RightsString.Length == 0) _RightsGranted = true;
						else _RightsGranted = mypage.rightsGranted(RightsString, this);
					}
					return _RightsGranted.Value;
				}
			}
		}

		// *******************************************
		// GetRightsBehavior
		// *******************************************
		internal virtual RightsBehaviorType GetRightsBehavior
		{
			get {
				if (_GetRightsBehavior != RightsBehaviorType.Ask) {}					// already got once
				else if (RightsBehavior != RightsBehaviorType.Ask) _GetRightsBehavior = RightsBehavior;
				else
				{
					_GetRightsBehavior = RightsBehaviorType.Disable;
					IRightsAskInfo mypage = Page as IRightsAskInfo;
					if (mypage != null)
					{
						_GetRightsBehavior = RightsBehaviorFromPreference(mypage.rightsBehaviorPreference(this));
					}
				}
				return _GetRightsBehavior;
			}
		}

		// *******************************************
		// GetVisibilityGranted
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(true),
		Description("Is visibility Granted {True, False}") ]
		internal virtual bool GetVisibilityGranted
		{
			get {
				if (VisibilityString == null || VisibilityString.Length == 0)
				{
					return true;
				}
				else if (_VisibilityGranted.HasValue)
				{
					return _VisibilityGranted.Value;
				}
				else
				{
					_VisibilityGranted = true;
					IVisibilityInfo mypage = Page as IVisibilityInfo;
					if (mypage != null)
					{
						if (!VisibilityOverrideSkip) ReadVisibilityOverride();
						if (VisibilityString == null || VisibilityString.Length == 0) _VisibilityGranted = true;
						else _VisibilityGranted = mypage.visibilityGranted(VisibilityString, this);
					}
					return _VisibilityGranted.Value;
				}
			}
		}

		// Overridden to include rights and visibility checks
		[ Bindable(true), Category("Behavior"), DefaultValue(true),
		Description("Rendered on the Page {false, true}.") ]
		public override bool Visible
		{
			get {
				bool rightsIsPresentAndNeedsChecking = (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Remove)
					? GetRightsGranted
					: true;
				bool visibilityIsPresentAndNeedsChecking = (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Remove)
					? GetVisibilityGranted
					: true;
				object obj = ViewState["Visible"];
				return base.Visible && rightsIsPresentAndNeedsChecking && visibilityIsPresentAndNeedsChecking && (obj == null ? true : (bool)obj);
			}
			set { ViewState["Visible"] = value; base.Visible = value; }
		}

		// ######################################################
		// IWidgetEnableByJavaScript    IWidget_IsEnableByJavaScript
		// ######################################################

		// *******************************************
		// Enabled
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(true),
		Description("Enabled or Disabled. {true, false}") ]
		public virtual bool Enabled
		{
			get {
				bool rightEnabled = (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Disable)
					? GetRightsGranted
					: true;
				object obj = ViewState["Enabled"];
				return (obj == null ? rightEnabled : (bool)obj) && rightEnabled;
			}
			set
			{
				ViewState["Enabled"] = value;
				if (!this.beforeInit) useEnabledFormValue = false;
			}
		}
		protected bool useEnabledFormValue = true;

		// ######################################################
		// IWidgetHideByJavaScript      IWidget_IsHiddenByJavaScript
		// ######################################################

		// *******************************************
		// Hidden
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(false),
		Description("Hidden or Shown on Page. {false, true}.") ]
		public virtual bool Hidden
		{
			get {
				bool rightsAreDisplayed = (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Hide)
					? GetRightsGranted
					: true;
				bool visibilityIsDisplayed = (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Hide)
					? GetVisibilityGranted
					: true;
				object tmp = ViewState["Hidden"];
				return !(rightsAreDisplayed && visibilityIsDisplayed != false) || (tmp != null && (bool)tmp);
			}
			set
			{
				ViewState["Hidden"] = value;
				if (!this.beforeInit) useHiddenFormValue = false;
			}
		}
		protected bool useHiddenFormValue = true;

		// *******************************************
		// ExcludeFromContainerEnableDisable
		// *******************************************
		[ Bindable(true), Category("Behavior"), DefaultValue(false),
		Description("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.") ]
		public virtual bool ExcludeFromContainerEnableDisable
		{
			get {
				object obj = ViewState["ExcludeFromContainerEnableDisable"];
				return obj != null && (bool)obj;
			}
			set { ViewState["ExcludeFromContainerEnableDisable"] = value; }
		}

		// *******************************************
		// Type
		// *******************************************
		[ Bindable(true), Category("Appearance"), DefaultValue(NoteType.smallReg),
		Description("Type of note. {smallReg, smallBold, tinyReg, tinyBold}") ]
		public virtual NoteType Type
		{
			get {
				object obj = ViewState["Type"];
				return obj == null ? NoteType.smallReg : (NoteType)obj;
			}
			set { ViewState["Type"] = value; }
		}

		// ######################################################
		// Overridden methods
		// ######################################################

		protected override ControlCollection CreateControlCollection()
		{
			return new EmptyControlCollection(this);
		}

		// ######################################################
		// IWidgetEnableByJavaScript    IWidget_IsEnableByJavaScript
		// ######################################################
		public virtual string JavaScript_setEnabled()
		{
			if (Visible)
			{
				return "Label.Set('" + ClientID + "','enable');";
			}
			else return String.Empty;
		}
		public virtual string JavaScript_setDisabled()
		{
			if (Visible)
			{
				return "Label.Set('" + ClientID + "','disable');";
			}
			else return String.Empty;
		}
		public virtual string JavaScript_getEnabled()
		{ 
			if (Visible)
			{
				return "KIsEnabled('" + ClientID + "')";
			}
			else return "false";
		}

		// ######################################################
		// IWidgetHideByJavaScript    IWidget_IsHideByJavaScript
		// ######################################################
		public virtual string JavaScript_setHide()
		{
			if (Visible)
			{
				return "Label.Set('" + ClientID + "','hide');";
			}
			else return String.Empty;
		}
		public virtual string JavaScript_setShow()
		{
			if (Visible)
			{
				return "Label.Set('" + ClientID + "','show');";
			}
			else return String.Empty;
		}

		// ######################################################
		// IWidgetTextChangeByJavaScript IWidget_IsTextChangeByJavaScript
		// ######################################################

		public virtual string JavaScript_setText(string s)
		{
			if (Visible)
			{
				string xsrc = TranslateText.getEncodedTranslation(this, s);
				return "BoundBox.NoteText('" + ClientID + "','" + xsrc + "');";
			}
			else return String.Empty;
		}

		// Allows a JavaScript variable to be used
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName)
		{
			if (Visible)
			{
				string s = "BoundBox.NoteText('" + ClientID + "'," + varName + ");";
				return s;
			}
			else return String.Empty;
		}

		public virtual string JavaScript_getText()
		{
			return Visible ? "BoundBox.GetNoteText('" + ClientID + "')" : "''";
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if (Page.IsPostBack)
			{
				if (this != null && useHiddenFormValue)
				{
					// get hidden value from form posted
					string tmp = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (tmp != null)
					{
						if (tmp == "true") ViewState["Hidden"] = true;
						else if (tmp == "false") ViewState["Hidden"] = false;
						if (!this.beforeInit) useHiddenFormValue = false;
					}
				}
				if (this != null && useEnabledFormValue)
				{
					// get enabled value from form posted
					string tmp = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if (tmp != null)
					{
						if (tmp == "true") ViewState["Enabled"] = true;
						else if (tmp == "false") ViewState["Enabled"] = false;
						if (!this.beforeInit) useEnabledFormValue = false;
					}
				}
				if (this != null && useTextFormValue)
				{
					// get text value from form posted
					string tmp = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if (tmp != null)
					{
						ViewState["Text"] = tmp;
						if (!this.beforeInit) useTextFormValue = false;
					}
				}
			}
		}

		// *******************************************************************************
		// Render
		// *******************************************************************************
		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible) return;
			CheckParentsAndChildren();
			
			RenderItem(writer);
		}

		// *******************************************************************************
		// Private methods
		// *******************************************************************************
		private void CheckParentsAndChildren()
		{
			if (!(Parent is BoundBox_Foot)) throw new System.ApplicationException("BoundBox_Foot_Note (" + ClientID + ") must have BoundBox_Foot parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
		}
		private void RenderTextClass(HtmlTextWriter writer)
		{
			if (!Enabled) writer.Write(" StyledLabelDisabled");
		}
		private void RenderHidden(HtmlTextWriter writer)
		{
			if (Hidden) writer.Write(" style=\"display:none;\"");
		}
		private void RenderItem(HtmlTextWriter writer)
		{
			if (HtmlComments) writer.Write("\r\n\t\t\t<!-- Note -->");
			if (ToolTip.Length > 0)
			{
				writer.Write("\r\n\t\t\t<tr><td");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				writer.Write("\r\n                    onmouseover=\"ToolTip.Act('over',");
				RenderTooltip(writer);
				writer.Write(")\"\r\n\t\t\t\t\tonmouseout=\"ToolTip.Act('out')\"");
				RenderHidden(writer);
				writer.Write(" class=\"");
				writer.Write(Type);
				RenderTextClass(writer);
				if (InternalSettings_RegionDark) writer.Write(" BgDark");
				writer.Write("\">");
				RenderText(writer);
				writer.Write("\r\n\t\t\t</td></tr>\r\n");
			}
			else
			{
				writer.Write("\r\n\t\t\t<tr><td");
				RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
				RenderHidden(writer);
				writer.Write(" class=\"");
				writer.Write(Type);
				RenderTextClass(writer);
				if (InternalSettings_RegionDark) writer.Write(" BgDark");
				writer.Write("\">");
				RenderText(writer);
				writer.Write("</td></tr>\r\n");
			}
		}
	}
}
