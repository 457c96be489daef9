using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// First-level entry of a LeftNavPanel (inside its LeftNavPanel_Body). Its children are
	/// LeftNavPanel_SubItem entries, shown in a block the entry opens and closes. Selection is held
	/// by the panel (SelectedItemId).
	/// </summary>
	[DefaultProperty("Text"), ParseChildren(false)]
	[ToolboxData("<{0}:LeftNavPanel_Item runat=server></{0}:LeftNavPanel_Item>")]
	[ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.LeftNavPanel_Item.bmp")]
	public class LeftNavPanel_Item : WidgetWithSkin_TextButtonSelectable, IWidgetSelectByJavaScript, IWidgetEnableByJavaScript, IWidgetTextChangeByJavaScript, IWidgetHideByJavaScript, IWidgetToolTipByJavaScript
	{
		internal bool Internal_SelectedInHtml = false;
		private bool hasSubItems = false;
		private bool hasActions = false;

		public LeftNavPanel_Item()
		{
		}
		public LeftNavPanel_Item(string text)
		{
			Text = text;
		}
		public LeftNavPanel_Item(string text, string navigateUrl)
		{
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
		}
		public LeftNavPanel_Item(string text, string navigateUrl, string target)
		{
			Text = text;
			Action = ButtonAction.URL;
			NavigateUrl = navigateUrl;
			Target = target;
		}

		[Category("Appearance"), DefaultValue(false), Bindable(true), Description("Allows the text to wrap.")]
		public virtual bool Wrap
		{
			get { object obj = ViewState["Wrap"]; return (obj == null) ? false : (bool)obj; }
			set { ViewState["Wrap"] = value; }
		}

		[Category("Behavior"), DefaultValue(false), Bindable(true), Description("Selected or Not. {true, false}.")]
		public override bool Selected
		{
			get
			{
				if (Parent == null || Parent.Parent == null)
					return Internal_SelectedInHtml;
				return Panel.SelectedItemId == this.ClientID;
			}
			set
			{
				if (Parent == null || Parent.Parent == null)
					Internal_SelectedInHtml = value;
				else if (value)
					Panel.SelectedItemId = this.ClientID;
			}
		}

		[Category("Behavior"), DefaultValue(ButtonAction.None), Bindable(true)]
		public override ButtonAction Action
		{
			get { object obj = ViewState["Action"]; return (obj == null) ? ButtonAction.None : (ButtonAction)obj; }
			set { ViewState["Action"] = value; }
		}

		private LeftNavPanel Panel { get { return (LeftNavPanel)Parent.Parent; } }

		/// <summary>
		/// LeftNavPanel.Set(panel, cookie key, item, sub-item, sub-sub-item, selection field, action,
		/// scroll parent): an item fills the item slot and leaves the two lower slots null.
		/// </summary>
		private string Set(string name, bool withCookie, bool withSelection, string action)
		{
			if (Parent == null)
				throw new ApplicationException("The control (" + this.ClientID + ") must be added to the control tree before " + name + "() function can be called.");
			if (!Visible)
				return string.Empty;
			return "LeftNavPanel.Set(" +
					"'" + Panel.ClientID + "'," +
					(withCookie ? Panel.Internal_CookieID(ClientID) : "null") + "," +
					"'" + ClientID + "'," +
					"null" + "," +
					"null" + "," +
					(withSelection ? "'" + Panel.Internal_SelectedItemID + "'" : "null") + "," +
					"'" + action + "'" + "," +
					DynamicResizing.ArgumentIdOfScrollableParent(this) + ");";
		}

		public virtual string JavaScript_setClicked() { return Set("JavaScript_setClicked", true, true, "clicked"); }
		public virtual string JavaScript_setSelected() { return Set("JavaScript_setSelected", true, true, "selected"); }
		public virtual string JavaScript_setEnabled() { return Set("JavaScript_setEnabled", false, false, "enable"); }
		public virtual string JavaScript_setDisabled() { return Set("JavaScript_setDisabled", true, false, "disable"); }
		public virtual string JavaScript_getEnabled()
		{
			if (Visible) return "KIsEnabled('" + this.ClientID + "')";
			return "false";
		}
		public virtual string JavaScript_setHide() { return Set("JavaScript_setHide", false, false, "hide"); }
		public virtual string JavaScript_setShow() { return Set("JavaScript_setShow", false, false, "show"); }
		public virtual string JavaScript_setText(string s)
		{
			if (Visible) return "LeftNavPanel.Text('" + ClientID + "','" + TranslateText.getEncodedTranslation(this, s) + "');";
			return string.Empty;
		}
		public virtual string JavaScript_setTextFromJavascriptVariable(string varName)
		{
			if (Visible) return "LeftNavPanel.Text('" + ClientID + "'," + varName + ");";
			return string.Empty;
		}
		public virtual string JavaScript_getText()
		{
			if (Visible) return "LeftNavPanel.GetText('" + ClientID + "')";
			return "''";
		}
		public string JavaScript_setToolTip(string s)
		{
			if (Visible) return "ToolTip.ChangeToolTip('" + ClientID + "_Tip','" + TranslateText.getTooltipTranslation(this, s) + "');";
			return string.Empty;
		}
		public string JavaScript_setToolTipFromJavascriptVariable(string varName)
		{
			if (Visible) return "ToolTip.ChangeToolTip('" + ClientID + "_Tip'," + varName + ");";
			return string.Empty;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (Page.IsPostBack)
			{
				if (useHiddenFormValue)
				{
					string newProperty = DesignerUtils.CurrentRequestFormGet(ClientID + "_hidden");
					if (newProperty != null)
					{
						if (newProperty == "true") ViewState["Hidden"] = true;
						else if (newProperty == "false") ViewState["Hidden"] = false;
						if (!beforeInit) useHiddenFormValue = false;
					}
				}
				if (useEnabledFormValue)
				{
					string newProperty = DesignerUtils.CurrentRequestFormGet(ClientID + "_enabled");
					if (newProperty != null)
					{
						if (newProperty == "true") ViewState["Enabled"] = true;
						else if (newProperty == "false") ViewState["Enabled"] = false;
						if (!beforeInit) useEnabledFormValue = false;
					}
				}
				if (useTextFormValue)
				{
					string newProperty = DesignerUtils.CurrentRequestFormGet(ClientID + "_textset");
					if (newProperty != null)
					{
						ViewState["Text"] = newProperty;
						if (!beforeInit) useTextFormValue = false;
					}
				}
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			if (!Visible)
				return;
			CheckParentsAndChildren();
			RenderItem(writer);
		}

		private void CheckParentsAndChildren()
		{
			hasActions = (Action != ButtonAction.None);
			if (!(Parent is LeftNavPanel_Body))
				throw new ApplicationException("LeftNavPanel_Item (" + this.ClientID + ") must have LeftNavPanel_Body parent. Currently has " + Parent.GetType() + " (" + Parent.ClientID + ").");
			if (this.HasControls())
			{
				for (int i = 0; i < this.Controls.Count; i++)
				{
					if (!(Controls[i] is LeftNavPanel_SubItem) && !(Controls[i] is LiteralControl))
						throw new ApplicationException("LeftNavPanel_Item (" + this.ClientID + ") must have LeftNavPanel_SubItem child. Currently has " + Controls[i].GetType() + " (" + Controls[i].ClientID + ").");
					if (Controls[i] is LeftNavPanel_SubItem)
						hasSubItems = true;
				}
			}
		}

		/// <summary>
		/// The entry's row: clicking it runs the action (when there is one and rights and
		/// visibility are granted); with sub-items, the triangle cell opens and closes their block.
		/// </summary>
		private void RenderItem(HtmlTextWriter writer)
		{
			writer.Write(@"
			<tr");
			RenderUtils.RenderIdentity(writer, this, GetRightsGranted, GetVisibilityGranted);
			writer.Write(@"
				onclick=""");
			if (hasSubItems && !hasActions)
			{
				writer.Write("LeftNavPanel.Act(event,");
				writer.Write(Panel.Internal_CookieID(ClientID));
				writer.Write(",'");
				writer.Write(ClientID);
				writer.Write("',null,'toggle',");
				writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
				writer.Write(")");
			}
			else if (GetRightsGranted && GetVisibilityGranted)
				RenderActionWithClickSelect(writer, JavaScript_setClicked());
			writer.Write(@"""
				onkeypress=""Clicking.Key(event,this.id,true)""
				oncontextmenu=""return ContextMenu.Open(this.id,event);""
				class=""LeftNavNode"">
				<td");
			if (hasSubItems)
			{
				if (hasActions)
				{
					writer.Write(" onclick=\"LeftNavPanel.Act(event,");
					writer.Write(Panel.Internal_CookieID(ClientID));
					writer.Write(",'");
					writer.Write(ClientID);
					writer.Write("',null,'toggle',");
					writer.Write(DynamicResizing.ArgumentIdOfScrollableParent(this));
					writer.Write(")\"");
				}
				RenderUtils.RenderId(writer, this, "_T");
				writer.Write(@" class=""LeftNav_Tr_Clos_Nor""");
			}
			writer.Write(@" width=""12px""><img alt="""" src=""");
			writer.Write(Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""12px"" height=""18px""/></td>
				<td");
			RenderUtils.RenderId(writer, this, "_TXT");
			writer.Write(@" class=""LeftNavEnabled""");
			if (Wrap == false)
				writer.Write(@" nowrap");
			writer.Write('>');
			writer.Write(@"<a");
			RenderUtils.RenderId(writer, this, "_Tip");
			if (HrefPlaceholderOnAnchorTags == HrefPlaceholderType.HashGardetra)
				writer.Write(@" href=""#gardetra""");
			else
				writer.Write(@" href=""#""");
			RenderTooltipTitle(writer);
			writer.Write(@" onmouseover=""return true;"">");
			RenderText(writer);
			writer.Write(@"</a></td>
			</tr>
");
			if (hasSubItems)
			{
				writer.Write(@"
			<tr");
				RenderUtils.RenderId(writer, this, "_B");
				writer.Write(@" style=""display:none;"">
				<td width=""12px""><img alt="""" src=""");
				writer.Write(Internal_CommonImagePath);
				writer.Write(@"s.gif"" width=""12px"" height=""18px""/></td>
				<td>
					<table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""100%"">
");
				this.RenderChildren(writer);
				writer.Write(@"
					</table>
				</td>
			</tr>
");
			}
		}
	}
}
