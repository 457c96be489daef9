using System;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    #region WidgetWithSkin_TextButton

    /// <summary>
    /// Abstract base for skinned text buttons. Every click setting lives in ViewState, and its
    /// default is applied in the getter. ParseChildren(false) treats inner markup as child
    /// controls. ClickString is static and works only through IWidgetClickable, so other clickable
    /// controls can reuse it.
    /// </summary>
    [
    DefaultProperty("Text"),
    DefaultEvent("Click"),
    ParseChildren(false)
    ]
    public abstract class WidgetWithSkin_TextButton : WidgetWithSkin_Text, IPostBackEventHandler, IWidgetClickable, IWidgetRightsAware, IWidgetVisibilityAware, IButtonControl
    {

        #region Public Properties

        #region HrefPlaceholderOnAnchorTags

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(HrefPlaceholderType.Hash),
        Description("Whether to input is filtered so that illegal HTML sequences are not allowed. Default is from Web.Config.")
        ]
        public virtual HrefPlaceholderType HrefPlaceholderOnAnchorTags
        {
            get
            {
                // An unset value falls back to Internal_HrefPlaceholderOnAnchorTags.
                object o = ViewState["HrefPlaceholderOnAnchorTags"];
                return (o == null ? Internal_HrefPlaceholderOnAnchorTags : (HrefPlaceholderType)o);
            }

            set
            {
                ViewState["HrefPlaceholderOnAnchorTags"] = value;
            }
        }

        #endregion

        #region RightsString

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The rights string passed to the rightsGranted function on the Page.")
        ]
        public string RightsString
        {
            get
            {
                string o = (string)ViewState["RightsString"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["RightsString"] = value;
            }
        }

        #endregion

        #region RightsBehavior

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(RightsBehaviorType.Disable),
        Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")
        ]
        public RightsBehaviorType RightsBehavior
        {
            get
            {
                object o = ViewState["RightsBehavior"];
                // Unset reads as Ask, which GetRightsBehavior resolves through the page, falling
                // back to Disable.
                return (o == null ? RightsBehaviorType.Ask : (RightsBehaviorType)o);
            }

            set
            {
                ViewState["RightsBehavior"] = value;
            }
        }

        #endregion

        #region RightsOverrideSkip

        public bool RightsOverrideSkip
        {
            get
            {
                object o = ViewState["RightsOverrideSkip"];
                return (o == null ? false : (bool)o);
            }

            // When RightsOverrideSkip is true, GetRightsGranted doesn't call ReadRightsOverride.
            set
            {
                ViewState["RightsOverrideSkip"] = value;
            }
        }

        #endregion

        #region VisibilityString

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The visibility string passed to the visibilityGranted function on the Page.")
        ]
        public string VisibilityString
        {
            get
            {
                string o = (string)ViewState["VisibilityString"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["VisibilityString"] = value;
            }
        }

        #endregion

        #region VisibilityBehavior

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(VisibilityBehaviorType.Remove),
        Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")
        ]
        public VisibilityBehaviorType VisibilityBehavior
        {
            get
            {
                object o = ViewState["VisibilityBehavior"];
                return (o == null ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType)o);
            }

            set
            {
                ViewState["VisibilityBehavior"] = value;
            }
        }

        #endregion

        #region VisibilityOverrideSkip

        public bool VisibilityOverrideSkip
        {
            get
            {
                object o = ViewState["VisibilityOverrideSkip"];
                return (o == null ? false : (bool)o);
            }

            set
            {
                ViewState["VisibilityOverrideSkip"] = value;
            }
        }

        #endregion

        #region GetRightsGranted

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Are rights Granted {True, False}")
        ]
        internal virtual bool GetRightsGranted
        {
            get
            {
                // An empty RightsString grants rights without asking the page, and nothing is
                // cached.
                if (RightsString == null || RightsString.Length == 0)
                {
                    return (true);
                }

                // The answer is worked out once per instance and then kept. Later changes to
                // RightsString don't recompute it, except that an empty string is still granted
                // above.
                if (_RightsGranted.HasValue)
                {
                    return (_RightsGranted.Value);
                }

                // Set to true first, so a Page that doesn't implement IRightsInfo grants
                // everything.
                _RightsGranted = true;
                IRightsInfo page = this.Page as IRightsInfo;
                if (page != null)
                {
                    if (!RightsOverrideSkip) ReadRightsOverride();
                    // RightsString is tested again because ReadRightsOverride runs in between. If
                    // it is empty at this point, rights are granted without asking the page.
                    if (RightsString == null || RightsString.Length == 0) _RightsGranted = true; else _RightsGranted = page.rightsGranted(RightsString, this);
                }

                return (_RightsGranted.Value);
            }
        }

        #endregion

        #region GetRightsBehavior

        internal virtual RightsBehaviorType GetRightsBehavior
        {
            get
            {
                // Ask in _GetRightsBehavior means not yet resolved. Any other value is the cached
                // result.
                if (_GetRightsBehavior != RightsBehaviorType.Ask)
                {
                }
                else if (RightsBehavior != RightsBehaviorType.Ask)
                {
                    _GetRightsBehavior = RightsBehavior;
                }
                else
                {
                    // Disable is the fallback when the Page doesn't implement IRightsAskInfo, or
                    // when the page's answer is Ask.
                    _GetRightsBehavior = RightsBehaviorType.Disable;
                    IRightsAskInfo page = this.Page as IRightsAskInfo;
                    if (page != null)
                    {
                        _GetRightsBehavior = RightsBehaviorFromPreference(page.rightsBehaviorPreference(this));
                    }
                }

                return (_GetRightsBehavior);
            }
        }

        #endregion

        #region GetVisibilityGranted

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Is visibility Granted {True, False}")
        ]
        internal virtual bool GetVisibilityGranted
        {
            get
            {
                // An empty VisibilityString grants visibility without asking the page, and nothing
                // is cached.
                if (VisibilityString == null || VisibilityString.Length == 0)
                {
                    return (true);
                }

                // Cached per instance, like _RightsGranted.
                if (_VisibilityGranted.HasValue)
                {
                    return (_VisibilityGranted.Value);
                }

                // A Page that doesn't implement IVisibilityInfo leaves the control visible.
                _VisibilityGranted = true;
                IVisibilityInfo page = this.Page as IVisibilityInfo;
                if (page != null)
                {
                    if (!VisibilityOverrideSkip) ReadVisibilityOverride();
                    // VisibilityString is tested again because ReadVisibilityOverride runs in
                    // between.
                    if (VisibilityString == null || VisibilityString.Length == 0) _VisibilityGranted = true; else _VisibilityGranted = page.visibilityGranted(VisibilityString, this);
                }

                return (_VisibilityGranted.Value);
            }
        }

        #endregion

        #region Visible

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Rendered on the Page {false, true}.")
        ]
        public override bool Visible
        {
            get
            {
                bool rightsVisible = true;
                // Rights remove the control only when the behavior resolves to Remove. Disable and
                // Hide are handled by Enabled and Hidden.
                if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Remove) rightsVisible = GetRightsGranted;

                bool visVisible = true;
                if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Remove) visVisible = GetVisibilityGranted;

                object o = ViewState["Visible"];
                // The control is visible only when base.Visible, rights, visibility and the stored
                // value all allow it. A stored true can't override a denial.
                return (base.Visible && rightsVisible && visVisible && (o == null || (bool)o));
            }

            set
            {
                // The value is stored in both ViewState and base.Visible.
                ViewState["Visible"] = value;
                base.Visible = value;
            }
        }

        #endregion

        #region Enabled

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Enabled or Disabled. {true, false}. Default is True.")
        ]
        public virtual bool Enabled
        {
            get
            {
                bool rightsEnabled = true;

                if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Disable) rightsEnabled = GetRightsGranted;

                object o = ViewState["Enabled"];
                // Equivalent to (stored value) && rightsEnabled. A stored true never enables a
                // control whose rights are denied under Disable. Example: stored true with rights
                // denied gives false.
                return ((o == null ? rightsEnabled : (bool)o) && rightsEnabled);
            }

            set
            {
                ViewState["Enabled"] = value;
                // Setting Enabled after Init clears useEnabledFormValue. Values set before Init,
                // such as from markup, leave it true.
                if (!base.beforeInit) useEnabledFormValue = false;
            }
        }

        #endregion

        #region Hidden

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(false),
        Description("Hidden or Shown on Page. {false, true}.")
        ]
        public virtual bool Hidden
        {
            get
            {
                // rightsHidden and visHidden hold "granted", and both default to true.
                bool rightsHidden = true;
                if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Hide) rightsHidden = GetRightsGranted;

                bool visHidden = true;
                if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Hide) visHidden = GetVisibilityGranted;

                object o = ViewState["Hidden"];
                // The control is hidden when a Hide rule denies, or when the stored Hidden is
                // true. A stored false can't show a control denied under Hide. Example: rights
                // denied gives !(false && true), which is true.
                return (!(rightsHidden && visHidden) || (o != null && (bool)o));
            }

            set
            {
                ViewState["Hidden"] = value;
                // Same rule as Enabled: only a set after Init clears useHiddenFormValue.
                if (!base.beforeInit) useHiddenFormValue = false;
            }
        }

        #endregion

        #region ExcludeFromContainerEnableDisable

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(false),
        Description("Do not enable or disable when the container is enabled or disabled. {true, false}. Default is False.")
        ]
        public virtual bool ExcludeFromContainerEnableDisable
        {
            get
            {
                object o = ViewState["ExcludeFromContainerEnableDisable"];
                return (o == null ? false : (bool)o);
            }

            set
            {
                ViewState["ExcludeFromContainerEnableDisable"] = value;
            }
        }

        #endregion

        #region Action

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(ButtonAction.Event),
        Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. Default depends on the Widget. The normal default is Event.")
        ]
        public virtual ButtonAction Action
        {
            get
            {
                object o = ViewState["Action"];
                return (o == null ? ButtonAction.Event : (ButtonAction)o);
            }

            set
            {
                ViewState["Action"] = value;
            }
        }

        #endregion

        #region CommandName

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The command associated with the button. Only applies to Event Action.")
        ]
        public virtual string CommandName
        {
            get
            {
                string o = (string)ViewState["CommandName"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["CommandName"] = value;
            }
        }

        #endregion

        #region CommandArgument

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The command argument associated with the button. Only applies to Event Action.")
        ]
        public virtual string CommandArgument
        {
            get
            {
                string o = (string)ViewState["CommandArgument"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["CommandArgument"] = value;
            }
        }

        #endregion

        #region PostBackUrl

        [
        Bindable(true),
        Category("Navigation"),
        DefaultValue(""),
        Description("The PostBackUrl is the URL destination for a cross page postback. Only applies to Event Action.")
        ]
        public virtual string PostBackUrl
        {
            get
            {
                string o = (string)ViewState["PostBackUrl"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["PostBackUrl"] = value;
            }
        }

        #endregion

        #region NavigateUrl

        [
        Bindable(true),
        Category("Navigation"),
        DefaultValue(""),
        Description("The NavigateUrl is the URL destination. Only applies to URL or Download Actions.")
        ]
        public virtual string NavigateUrl
        {
            get
            {
                string o = (string)ViewState["NavigateUrl"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["NavigateUrl"] = value;
            }
        }

        #endregion
        
        #region Target

        [
        Bindable(true),
        Category("Navigation"),
        DefaultValue(""),
        Description("Target (Optional). Only applies to URL Action.\ne.g. blank, _parent, _search, _self, _top or name.")
        ]
        public virtual string Target
        {
            get
            {
                string o = (string)ViewState["Target"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["Target"] = value;
            }
        }

        #endregion

        #region JavaScript

        [
        Bindable(true),
        Category("Javascript"),
        DefaultValue(""),
        Description("JavaScript Text.\nOnly applies to JavaScript Action.")
        ]
        public virtual string JavaScript
        {
            get
            {
                string o = (string)ViewState["JavaScript"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["JavaScript"] = value;
            }
        }

        #endregion

        #region OnClientClick

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("Javascript that is executed before any of the validations are run.")
        ]
        public virtual string OnClientClick
        {
            get
            {
                string o = (string)ViewState["OnClientClick"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["OnClientClick"] = value;
            }
        }

        #endregion

        #region CausesValidation

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Whether clicking the Widget causes Validation of the Page. {true, false} Only applies to Event Action. Default True.")
        ]
        public virtual bool CausesValidation
        {
            get
            {
                object o = ViewState["CausesValidation"];
                // Defaults to true when unset. JavaScriptCausesValidation defaults to false.
                return (o == null || (bool)o);
            }

            set
            {
                ViewState["CausesValidation"] = value;
            }
        }

        #endregion

        #region JavaScriptCausesValidation

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Whether clicking the Widget causes Validation of Page for the JavaScript action. {true, false} Default False.")
        ]
        public virtual bool JavaScriptCausesValidation
        {
            get
            {
                object o = ViewState["JavaScriptCausesValidation"];
                return (o != null && (bool)o);
            }

            set
            {
                ViewState["JavaScriptCausesValidation"] = value;
            }
        }

        #endregion

        #region ConfirmJavaScript

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue("Text"),
        Description("JavaScript Function should return True or False. Runs before the ConfirmText call, and before the client side validators.")
        ]
        public virtual string ConfirmJavaScript
        {
            get
            {
                string o = (string)ViewState["ConfirmJavaScript"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                // Spaces and semicolons are trimmed at both ends before storing, e.g. " isOk(); "
                // becomes "isOk()". The value then fits the inline form in Confirm_Start, which
                // rejects ';'. A null value throws.
                ViewState["ConfirmJavaScript"] = value.Trim(" ;".ToCharArray());
            }
        }

        #endregion

        #region ConfirmJavaScript_AfterValidation

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue("Text"),
        Description("JavaScript Function should return True or False. Runs after the ConfirmText call and after the client side validators.")
        ]
        public virtual string ConfirmJavaScript_AfterValidation
        {
            get
            {
                string o = (string)ViewState["ConfirmJavaScript_AfterValidation"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                // Trimmed the same way as ConfirmJavaScript.
                ViewState["ConfirmJavaScript_AfterValidation"] = value.Trim(" ;".ToCharArray());
            }
        }

        #endregion

        #region ConfirmText

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue("Text"),
        Description("Ask Text Confirmation to Proceed with action. Runs after the ConfirmJavaScript call.")
        ]
        public virtual string ConfirmText
        {
            get
            {
                string o = (string)ViewState["ConfirmText"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["ConfirmText"] = value;
            }
        }

        #endregion

        #region ConfirmText_AfterValidation

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue("Text"),
        Description("Ask Text Confirmation to Proceed with action. Runs after the ConfirmJavaScript call. (After Validation)")
        ]
        public virtual string ConfirmText_AfterValidation
        {
            get
            {
                string o = (string)ViewState["ConfirmText_AfterValidation"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["ConfirmText_AfterValidation"] = value;
            }
        }

        #endregion

        #region ConfirmTextFormatArgs

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Description("The Arguments for the Confirm Text {0}, {1} ... in the Text String.")
        ]
        public virtual string ConfirmTextFormatArgs
        {
            get
            {
                string o = (string)ViewState["ConfirmTextFormatArgs"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["ConfirmTextFormatArgs"] = value;
            }
        }

        #endregion

        #region ConfirmTextFormatArgs_AfterValidation

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Description("The Arguments for the Confirm Text {0}, {1} ... in the Text String (After Validation).")
        ]
        public virtual string ConfirmTextFormatArgs_AfterValidation
        {
            get
            {
                string o = (string)ViewState["ConfirmTextFormatArgs_AfterValidation"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["ConfirmTextFormatArgs_AfterValidation"] = value;
            }
        }

        #endregion

        #region ConfirmTextFormatArgDelimiters

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(","),
        Description("Delimeters for the Arguments {0}, {1} ... in the Confirm Text String. Default is Comma.")
        ]
        public virtual string ConfirmTextFormatArgDelimiters
        {
            get
            {
                string o = (string)ViewState["ConfirmTextFormatArgDelimiters"];
                // Every character of the string is its own delimiter, e.g. ",;" splits on either.
                // Unset reads as ",".
                return (o == null ? "," : o);
            }

            set
            {
                ViewState["ConfirmTextFormatArgDelimiters"] = value;
            }
        }

        #endregion

        #region ConfirmTextFormatArgDelimiters_AfterValidation

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(","),
        Description("Delimeters for the Arguments {0}, {1} ... in the Confirm Text String. Default is Comma. (After Validation)")
        ]
        public virtual string ConfirmTextFormatArgDelimiters_AfterValidation
        {
            get
            {
                string o = (string)ViewState["ConfirmTextFormatArgDelimiters_AfterValidation"];
                return (o == null ? "," : o);
            }

            set
            {
                ViewState["ConfirmTextFormatArgDelimiters_AfterValidation"] = value;
            }
        }

        #endregion

        #region WaitText

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The text to display in the popup while waiting for the page. Normally this is set for all controls in the Web.Config. This allows you to change it for a particular widget.")
        ]
        public virtual string WaitText
        {
            get
            {
                string o = (string)ViewState["WaitText"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["WaitText"] = value;
            }
        }

        #endregion

        #region WaitTimeInMilliseconds

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The time to wait before displaying the popup while waiting for the page. Normally this is set for all controls in the Web.Config. This allows you to change it for a particular widget.")
        ]
        public virtual int WaitTimeInMilliseconds
        {
            get
            {
                object o = ViewState["WaitTimeInMilliseconds"];
                // -1 means unset. PreActionProcess passes null for any negative value.
                if (o == null) return (-1);
                else return ((int)o);
            }

            set
            {
                ViewState["WaitTimeInMilliseconds"] = value;
            }
        }

        #endregion
        
        #region LocalizeConfirmText

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Whether to Localize Confirmation Text. {true, false, null}. Default is Null which will translate id SDE_ detected.")
        ]
        public virtual bool? LocalizeConfirmText
        {
            get
            {
                object o = ViewState["LocalizeConfirmText"];
                // null means translate only the texts that contain "SDE_".
                return (o == null ? null : (bool?)o);
            }

            set
            {
                ViewState["LocalizeConfirmText"] = value;
            }
        }

        #endregion

        #region LocalizeConfirmText_AfterValidation

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Whether to Localize Confirmation Text. {true, false, null}. Default is Null which will translate id SDE_ detected. (After Validation)")
        ]
        public virtual bool? LocalizeConfirmText_AfterValidation
        {
            get
            {
                object o = ViewState["LocalizeConfirmText_AfterValidation"];
                return (o == null ? null : (bool?)o);
            }

            set
            {
                ViewState["LocalizeConfirmText_AfterValidation"] = value;
            }
        }

        #endregion

        #region LocalizeConfirmTextFormatArgs

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(false),
        Description("Whether to Localize Confirmation Text Format Arguments. {true, false, null}. Default is Null which will translate id SDE_ detected.")
        ]
        public virtual bool? LocalizeConfirmTextFormatArgs
        {
            get
            {
                object o = ViewState["LocalizeConfirmTextFormatArgs"];
                return (o == null ? null : (bool?)o);
            }

            set
            {
                ViewState["LocalizeConfirmTextFormatArgs"] = value;
            }
        }

        #endregion

        #region LocalizeConfirmTextFormatArgs_AfterValidation

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(false),
        Description("Whether to Localize Confirmation Text Format Arguments. {true, false, null}. Default is Null which will translate id SDE_ detected. (After Validation)")
        ]
        public virtual bool? LocalizeConfirmTextFormatArgs_AfterValidation
        {
            get
            {
                object o = ViewState["LocalizeConfirmTextFormatArgs_AfterValidation"];
                return (o == null ? null : (bool?)o);
            }

            set
            {
                ViewState["LocalizeConfirmTextFormatArgs_AfterValidation"] = value;
            }
        }

        #endregion
        
        #region LocalizeWaitText

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("Whether to Localize Wait Text. {true, false, null}. Default is Null which will translate id SDE_ detected.")
        ]
        public virtual bool? LocalizeWaitText
        {
            get
            {
                object o = ViewState["LocalizeWaitText"];
                return (o == null ? null : (bool?)o);
            }

            set
            {
                ViewState["LocalizeWaitText"] = value;
            }
        }

        #endregion

        #region ValidationGroup

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("Validation Group.")
        ]
        public virtual string ValidationGroup
        {
            get
            {
                string o = (string)ViewState["ValidationGroup"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["ValidationGroup"] = value;
            }
        }
        #endregion

        #region WaitForReturnPage

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(WaitType.Auto),
        Description("Wait for return page when applicable. {Auto, On, Off} Default Auto depends on the action chosen.")
        ]
        public virtual WaitType WaitForReturnPage
        {
            get
            {
                object o = ViewState["WaitForReturnPage"];
                return (o == null ? WaitType.Auto : (WaitType)o);
            }

            set
            {
                ViewState["WaitForReturnPage"] = value;
            }
        }

        #endregion

        #region WaitBehavior

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(WaitType.Auto),
        Description("Behavior while waiting for the return page {DisablePage, DisableButton, NoDisable} Default is DisablePage.")
        ]
        public virtual WaitMethod WaitBehavior
        {
            get
            {
                object o = ViewState["WaitBehavior"];
                return (o == null ? WaitMethod.DisablePage : (WaitMethod)o);
            }

            set
            {
                ViewState["WaitBehavior"] = value;
            }
        }

        #endregion

        #region NewWindowForURLs

        [
        Category("Behavior"),
        DefaultValue(NewWindowForURLsType.On),
        Description("Whether the Context Menu Displays the Open in New Window Action for Actions of type URL. {TopFrameOnly, On, Off}")
        ]
        public virtual NewWindowForURLsType NewWindowForURLs
        {
            get
            {
                object o = ViewState["NewWindowForURLs"];
                return (o == null ? Internal_DefaultNewWindowForURLs : ((NewWindowForURLsType)o));
            }

            set
            {
                ViewState["NewWindowForURLs"] = value;
            }
        }

        #endregion

        #region PopupUrl

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("This defines the URL of the popup. Normally this should be defined as return page.ResolveUrl(''~/Folder/Page.aspx''); Default value of null will generate an exception, for when the Action is PopupLaunch.")
        ]
        public virtual string PopupUrl
        {
            get
            {
                string o = (string)ViewState["PopupUrl"];
                // Unlike most string properties here, the unset value is null, not empty.
                // PopupLaunch throws on null at render time.
                return (o == null ? null : o);
            }

            set
            {
                ViewState["PopupUrl"] = value;
            }
        }

        #endregion

        #region PopupName

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("This defines the name of the popup window. If null is returned, then the name of the page is used. To generate a new window, use the _new value. Default value will return the page name.")
        ]
        public virtual string PopupName
        {
            get
            {
                string o = (string)ViewState["PopupName"];
                // An unset name is derived from PopupUrl: the URL is cut at the first '.', then
                // each run of characters other than letters and digits becomes '_'. Example:
                // "~/Folder/Page.aspx" becomes "~/Folder/Page", then "_Folder_Page". PopupUrl must
                // be non-null here, since Regex.Replace throws ArgumentNullException on null
                // input.
                return (o == null ? Regex.Replace(Regex.Replace(PopupUrl, @"\..*", "", RegexOptions.IgnoreCase), @"[^a-z0-9]+", "_", RegexOptions.IgnoreCase) : o);
            }

            set
            {
                // Only the space character is rejected.
                if (value.IndexOf(" ") != -1) throw new ApplicationException("For the control \"" + ClientID + "\". Spaces are not allowed in the name of a popup window.");
                ViewState["PopupName"] = value;
            }
        }

        #endregion

        #region PopupWidth

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("This defines the width of the popup. If null is returned, then a default value is used.")
        ]
        public virtual int? PopupWidth
        {
            get
            {
                object o = ViewState["PopupWidth"];
                return (o == null ? null : (int?)o);
            }

            set
            {
                ViewState["PopupWidth"] = value;
            }
        }

        #endregion

        #region PopupHeight

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("This defines the height of the popup. If null is returned, then a default value is used.")
        ]
        public virtual int? PopupHeight
        {
            get
            {
                object o = ViewState["PopupHeight"];
                return (o == null ? null : (int?)o);
            }

            set
            {
                ViewState["PopupHeight"] = value;
            }
        }

        #endregion

        #region PopupX

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("This defines the X position of the popup. If null is returned, then the popup is centered.")
        ]
        public virtual int? PopupX
        {
            get
            {
                object o = ViewState["PopupX"];
                return (o == null ? null : (int?)o);
            }

            set
            {
                ViewState["PopupX"] = value;
            }
        }

        #endregion

        #region PopupY

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("This defines the Y position of the popup. If null is returned, then the popup is centered.")
        ]
        public virtual int? PopupY
        {
            get
            {
                object o = ViewState["PopupY"];
                return (o == null ? null : (int?)o);
            }

            set
            {
                ViewState["PopupY"] = value;
            }
        }

        #endregion

        #region PopupResizable

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("This defines whether the popup can be resized. The popup is always resizable when width or height are not specified. Default is True.")
        ]
        public virtual bool PopupResizable
        {
            get
            {
                object o = ViewState["PopupResizable"];
                return (o == null || (bool)o);
            }

            set
            {
                ViewState["PopupResizable"] = value;
            }
        }

        #endregion

        #region PopupRememberSize

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("This defines whether the previously used size is remembered. This used when the popup is resizable. Default is True.")
        ]
        public virtual bool PopupRememberSize
        {
            get
            {
                object o = ViewState["PopupRememberSize"];
                return (o == null || (bool)o);
            }

            set
            {
                ViewState["PopupRememberSize"] = value;
            }
        }

        #endregion

        #region PopupRememberPosition

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(true),
        Description("This defines whether the position of the popup is remembered. Default is True.")
        ]
        public virtual bool PopupRememberPosition
        {
            get
            {
                object o = ViewState["PopupRememberPosition"];
                return (o == null || (bool)o);
            }

            set
            {
                ViewState["PopupRememberPosition"] = value;
            }
        }

        #endregion

        #region PopupType

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(TypeOfPopup.Modal),
        Description("This defines the type of the popup. (Modal, Modeless or Independent) Default is Modal.")
        ]
        public virtual TypeOfPopup PopupType
        {
            get
            {
                object o = ViewState["PopupType"];
                return (o == null ? TypeOfPopup.Modal : (TypeOfPopup)o);
            }

            set
            {
                ViewState["PopupType"] = value;
            }
        }

        #endregion

        #region PopupModalPreference

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(TypeOfPopup.Modal),
        Description("This defines preference for the type of modal window. (WindowOpen, ShowModalDialog) Default is WindowOpen, which can be overridden in the Web.Config File.")
        ]
        public virtual ModalPreferenceType PopupModalPreference
        {
            get
            {
                object o = ViewState["PopupModalPreference"];
                return (o == null ? Internal_PopupModalPreference : (ModalPreferenceType)o);
            }

            set
            {
                ViewState["PopupModalPreference"] = value;
            }
        }

        #endregion

        #region PopupScrollBars

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(false),
        Description("This defines whether the popup can have scroll bars or not. Default is false, which can be overridden in the Web.Config File.")
        ]
        public virtual bool PopupScrollBars
        {
            get
            {
                object o = ViewState["PopupScrollBars"];
                return (o == null ? Internal_PopupScrollBars : (bool)o);
            }

            set
            {
                ViewState["PopupScrollBars"] = value;
            }
        }

        #endregion

        #region PopupOnOkScript

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("The script to run when the Ok action is performed to close the popup.")
        ]
        public virtual string PopupOnOkScript
        {
            get
            {
                string o = (string)ViewState["PopupOnOkScript"];
                // null when unset. ClickString then passes null instead of a callback name.
                return (o == null ? null : o);
            }

            set
            {
                ViewState["PopupOnOkScript"] = value;
            }
        }

        #endregion

        #region PopupOnApplyScript

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("he script to run when the Apply action is performed, which does not close the popup.")
        ]
        public virtual string PopupOnApplyScript
        {
            get
            {
                string o = (string)ViewState["PopupOnApplyScript"];
                return (o == null ? null : o);
            }

            set
            {
                ViewState["PopupOnApplyScript"] = value;
            }
        }

        #endregion

        #region PopupOnCancelScript

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("The script to run when the Cancel action is performed to close the popup, or when the X at the top of the window is clicked.")
        ]
        public virtual string PopupOnCancelScript
        {
            get
            {
                string o = (string)ViewState["PopupOnCancelScript"];
                return (o == null ? null : o);
            }

            set
            {
                ViewState["PopupOnCancelScript"] = value;
            }
        }

        #endregion
        
        #region PopupArguments

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("Name of variable containing arguments for popup.")
        ]
        public virtual string PopupArguments
        {
            get
            {
                string o = (string)ViewState["PopupArguments"];
                return (o == null ? null : o);
            }

            set
            {
                ViewState["PopupArguments"] = value;
            }
        }

        #endregion
        
        #region ConfirmPopupUrl

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The Url of the confirmation popup.")
        ]
        public virtual string ConfirmPopupUrl
        {
            get
            {
                string o = (string)ViewState["ConfirmPopupUrl"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                ViewState["ConfirmPopupUrl"] = value;
                // The value is stored before the check, so it stays in ViewState when the
                // exception is thrown. ConfirmPopupUrl and ConfirmPopupUrl_JavaScript can't both
                // be set.
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty((string)ViewState["ConfirmPopupUrl_JavaScript"])) throw new ApplicationException("For the control \"" + ClientID + "\" both ConfirmPopupUrl and ConfirmPopupUrl_JavaScript are defined. You can only specify one of these attributes.");
            }
        }

        #endregion

        #region ConfirmPopupUrl_JavaScript

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(""),
        Description("The JavaScript used to return the Url of the confirmation popup.")
        ]
        public virtual string ConfirmPopupUrl_JavaScript
        {
            get
            {
                string o = (string)ViewState["ConfirmPopupUrl_JavaScript"];
                return (o == null ? string.Empty : o);
            }

            set
            {
                // Trimmed of spaces and semicolons like ConfirmJavaScript, and exclusive with
                // ConfirmPopupUrl.
                ViewState["ConfirmPopupUrl_JavaScript"] = value.Trim(" ;".ToCharArray());
                if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty((string)ViewState["ConfirmPopupUrl"])) throw new ApplicationException("For the control \"" + ClientID + "\" both ConfirmPopupUrl and ConfirmPopupUrl_JavaScript are defined. You can only specify one of these attributes.");
            }
        }

        #endregion

        #region ConfirmPopupWidth

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("This defines the width of the confirm popup. If null is returned, then a default value is used.")
        ]
        public virtual int? ConfirmPopupWidth
        {
            get
            {
                object o = ViewState["ConfirmPopupWidth"];
                return (o == null ? null : (int?)o);
            }

            set
            {
                ViewState["ConfirmPopupWidth"] = value;
            }
        }

        #endregion

        #region ConfirmPopupHeight

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue((string)null),
        Description("This defines the height of the confirm popup. If null is returned, then a default value is used.")
        ]
        public virtual int? ConfirmPopupHeight
        {
            get
            {
                object o = ViewState["ConfirmPopupHeight"];
                return (o == null ? null : (int?)o);
            }

            set
            {
                ViewState["ConfirmPopupHeight"] = value;
            }
        }

        #endregion

        #region ConfirmPopupModalPreference

        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(TypeOfPopup.Modal),
        Description("This defines preference for the type of modal window. (WindowOpen, ShowModalDialog) Default is WindowOpen.")
        ]
        public virtual ModalPreferenceType ConfirmPopupModalPreference
        {
            get
            {
                object o = ViewState["ConfirmPopupModalPreference"];
                return (o == null ? Internal_PopupModalPreference : (ModalPreferenceType)o);
            }

            set
            {
                ViewState["ConfirmPopupModalPreference"] = value;
            }
        }

        #endregion

        #region JavaScript_doClick

        public virtual string JavaScript_doClick()
        {
            // Client call that triggers this button's click by its ClientID.
            return "Clicking.Button('" + ClientID + "');";
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Static keys for the Events list. Handlers are looked up by the reference of these
        /// objects.
        /// </summary>
        private static readonly object EventClick = new object();
        private static readonly object EventCommand = new object();

        [
        Category("Action"),
        Description("Fires when the button is clicked. Only applies to Event Action.")
        ]
        public event EventHandler Click
        {
            add
            {
                Events.AddHandler(EventClick, value);
            }
            remove
            {
                Events.RemoveHandler(EventClick, value);
            }
        }

        [
        Category("Action"),
        Description("Also Raised when the button is clicked and an associated command is defined. Only applies to Event Action.")
        ]
        public event CommandEventHandler Command
        {
            add
            {
                Events.AddHandler(EventCommand, value);
            }
            remove
            {
                Events.RemoveHandler(EventCommand, value);
            }
        }

        #endregion

        #region Event IPostBackEventHandler Handlers

        /// <summary>
        /// Rights are checked again on the server, so a postback for this control raises no events
        /// when rights aren't granted, whatever the client script did. Validation runs before the
        /// handlers so they can read Page.IsValid. Click always fires before Command.
        /// </summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (!GetRightsGranted) return;
            if (CausesValidation) Page.Validate(ValidationGroup);
            OnClick(EventArgs.Empty);
            OnCommand(new CommandEventArgs(CommandName, CommandArgument));
        }

        #endregion

        #region RaiseCommonEvents

        protected virtual void OnClick(EventArgs e)
        {
            EventHandler eventHandler = (EventHandler)Events[EventClick];
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        protected virtual void OnCommand(CommandEventArgs e)
        {
            CommandEventHandler eventHandler = (CommandEventHandler)Events[EventCommand];
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
            // Command is also bubbled to parent controls after the local handlers, so containers
            // such as data-bound lists receive it.
            RaiseBubbleEvent(this, e);
        }

        #endregion

        #region Output Methods

        /// <summary>
        /// Inserts ConfirmTextFormatArgs into the confirm text with string.Format. Every character
        /// of the delimiter string is a separate delimiter. Example: text "Delete {0} from {1}?",
        /// args "row 3,Orders" and delimiters "," give "Delete row 3 from Orders?". A placeholder
        /// index beyond the number of arguments makes string.Format throw FormatException.
        /// </summary>
        private static string AddCTextArgs(Control ctl, string CText, bool? LocalizeCText, string CTextFormatArgs, string CTextFormatArgDelimiters, bool? LocalizeCTextFormatArgs)
        {
            // With no arguments, the text is returned without going through string.Format, so
            // braces such as "{{" stay exactly as typed.
            if (CTextFormatArgs == null || CTextFormatArgs.Length < 1) return CText;
            char[] delims = CTextFormatArgDelimiters.ToCharArray();
            string[] args = CTextFormatArgs.Split(delims);
            // true translates every argument, null translates only the arguments containing
            // "SDE_", and false translates none.
            if (LocalizeCTextFormatArgs == true)
            {
                int l = args.Length;
                for (int i = 0; i < l; i++)
                {
                    args[i] = TranslateText.getTranslation(ctl, args[i]);
                }
            }
            else if (LocalizeCTextFormatArgs == null)
            {
                int l = args.Length;
                for (int i = 0; i < l; i++)
                {
                    if (args[i].IndexOf("SDE_") != -1) args[i] = TranslateText.getTranslation(ctl, args[i]);
                }
            }
            return (string.Format(CText, args));
        }

        /// <summary>
        /// Returns the opening half of one confirm chain. It emits "if(&lt;script&gt;){" when
        /// CJavaScript is set, then "if(confirm('&lt;text&gt;')){" when CText is set. Confirm_End
        /// must be given the same values so it closes the same number of blocks. BeforeOrAfter
        /// keeps the registered names of the two chains apart, e.g. CJS_Before_btn1 and
        /// CJS_After_btn1.
        /// </summary>
        private static string Confirm_Start(Control ctl, string CJavaScript, string CText, bool? LocalizeCText, string CTextFormatArgs, string CTextFormatArgDelimiters, bool? LocalizeCTextFormatArgs, string BeforeOrAfter)
        {
            StringBuilder output = new StringBuilder();
            if (CJavaScript.Length > 0)
            {
                output.Append("if(");
                // A plain expression with no double quote, backslash, slash, angle bracket, line
                // break, semicolon or "return" is put straight into the if. Example: "checkForm()"
                // gives "if(checkForm()){".
                if (CJavaScript.IndexOf("\"") == -1 && CJavaScript.IndexOf("\\") == -1 && CJavaScript.IndexOf("/") == -1 && CJavaScript.IndexOf(">") == -1 && CJavaScript.IndexOf("<") == -1 && CJavaScript.IndexOf("\n") == -1 && CJavaScript.IndexOf("\r") == -1 && CJavaScript.IndexOf(";") == -1 && CJavaScript.IndexOf("return") == -1)
                {
                    output.Append(CJavaScript);
                }
                else if (CJavaScript.IndexOf("return") != -1 && CJavaScript.IndexOf("function") == -1)
                {
                    if (ctl is StyledHyperLink)
                    {
                        output.Append("CJS_" + BeforeOrAfter + "_" + ctl.ClientID + "()");
                        ScriptRegistration.RegisterStartupScript(ctl, "CJS_" + BeforeOrAfter + "_" + ctl.ClientID, "function CJS_" + BeforeOrAfter + "_" + ctl.ClientID + "(){" + CJavaScript + "};");
                    }
                    else
                    {
                        // Script that contains "return" but not "function" is used as a function
                        // body, e.g. "if(x) return false; return true;". It is registered as
                        // CJS_<Before|After>_<ClientID>(event), and only the call goes into the
                        // if.
                        output.Append("CJS_" + BeforeOrAfter + "_" + ctl.ClientID + "(event)");
                        ScriptRegistration.RegisterStartupScript(ctl, "CJS_" + BeforeOrAfter + "_" + ctl.ClientID, "function CJS_" + BeforeOrAfter + "_" + ctl.ClientID + "(event){" + CJavaScript + "};");
                    }
                }
                else
                {
                    if (ctl is StyledHyperLink)
                    {
                        output.Append("CJS_" + BeforeOrAfter + "_" + ctl.ClientID + "()");
                        ScriptRegistration.RegisterStartupScript(ctl, "CJS_" + BeforeOrAfter + "_" + ctl.ClientID, "function CJS_" + BeforeOrAfter + "_" + ctl.ClientID + "(){ return(" + CJavaScript + ");};");
                    }
                    else
                    {
                        // Any other script is wrapped as return(<script>) inside a registered
                        // function. This lets an expression containing quotes or slashes still act
                        // as the if condition.
                        output.Append("CJS_" + BeforeOrAfter + "_" + ctl.ClientID + "(event)");
                        ScriptRegistration.RegisterStartupScript(ctl, "CJS_" + BeforeOrAfter + "_" + ctl.ClientID, "function CJS_" + BeforeOrAfter + "_" + ctl.ClientID + "(event){ return(" + CJavaScript + ");};");
                    }
                }
                output.Append("){");
            }

            if (CText != null && CText.Length > 0)
            {
                output.Append("if(confirm('");

                // The text ends up inside a single-quoted confirm('...') literal. It is encoded
                // with HtmlEncode_Normal when HtmlEncodeText is set, and with HtmlEncode_Basic
                // otherwise.
                if (((IWidgetClickable)ctl).HtmlEncodeText)
                {
                    // The steps run in a fixed order: translate, then insert the format arguments,
                    // then encode. Translation happens when LocalizeCText is true, or when it is
                    // null and the text contains "SDE_". Placeholders such as {0} must therefore
                    // survive translation.
                    if (LocalizeCText == true || (!LocalizeCText.HasValue && CText.IndexOf("SDE_") != -1)) output.Append(HtmlEncoding.HtmlEncode_Normal(AddCTextArgs(ctl, TranslateText.getTranslation(ctl, CText), LocalizeCText, CTextFormatArgs, CTextFormatArgDelimiters, LocalizeCTextFormatArgs)));
                    else output.Append(HtmlEncoding.HtmlEncode_Normal(AddCTextArgs(ctl, CText, LocalizeCText, CTextFormatArgs, CTextFormatArgDelimiters, LocalizeCTextFormatArgs)));
                }
                else
                {
                    if (LocalizeCText == true || (!LocalizeCText.HasValue && CText.IndexOf("SDE_") != -1)) output.Append(HtmlEncoding.HtmlEncode_Basic(AddCTextArgs(ctl, TranslateText.getTranslation(ctl, CText), LocalizeCText, CTextFormatArgs, CTextFormatArgDelimiters, LocalizeCTextFormatArgs)));
                    else output.Append(HtmlEncoding.HtmlEncode_Basic(AddCTextArgs(ctl, CText, LocalizeCText, CTextFormatArgs, CTextFormatArgDelimiters, LocalizeCTextFormatArgs)));
                }
                output.Append("')){");
            }

            return (output.ToString());
        }

        private static string Confirm_BeforeValidation_Start(Control ctl)
        {
            return (Confirm_Start(ctl, ((IWidgetClickable)ctl).ConfirmJavaScript, ((IWidgetClickable)ctl).ConfirmText, ((IWidgetClickable)ctl).LocalizeConfirmText, ((IWidgetClickable)ctl).ConfirmTextFormatArgs, ((IWidgetClickable)ctl).ConfirmTextFormatArgDelimiters, ((IWidgetClickable)ctl).LocalizeConfirmTextFormatArgs, "Before"));
        }

        private static string Confirm_BeforeValidation_End(Control ctl)
        {
            return (Confirm_End(ctl, ((IWidgetClickable)ctl).ConfirmJavaScript, ((IWidgetClickable)ctl).ConfirmText, ((IWidgetClickable)ctl).LocalizeConfirmText, ((IWidgetClickable)ctl).ConfirmTextFormatArgs, ((IWidgetClickable)ctl).ConfirmTextFormatArgDelimiters, ((IWidgetClickable)ctl).LocalizeConfirmTextFormatArgs));
        }

        private static string Confirm_AfterValidation_Start(Control ctl)
        {
            return (Confirm_Start(ctl, ((IWidgetClickable)ctl).ConfirmJavaScript_AfterValidation, ((IWidgetClickable)ctl).ConfirmText_AfterValidation, ((IWidgetClickable)ctl).LocalizeConfirmText_AfterValidation, ((IWidgetClickable)ctl).ConfirmTextFormatArgs_AfterValidation, ((IWidgetClickable)ctl).ConfirmTextFormatArgDelimiters_AfterValidation, ((IWidgetClickable)ctl).LocalizeConfirmTextFormatArgs_AfterValidation, "After"));
        }

        private static string Confirm_AfterValidation_End(Control ctl)
        {
            return (Confirm_End(ctl, ((IWidgetClickable)ctl).ConfirmJavaScript_AfterValidation, ((IWidgetClickable)ctl).ConfirmText_AfterValidation, ((IWidgetClickable)ctl).LocalizeConfirmText_AfterValidation, ((IWidgetClickable)ctl).ConfirmTextFormatArgs_AfterValidation, ((IWidgetClickable)ctl).ConfirmTextFormatArgDelimiters_AfterValidation, ((IWidgetClickable)ctl).LocalizeConfirmTextFormatArgs_AfterValidation));
        }

        /// <summary>
        /// Closes the blocks opened by Confirm_Start, innermost first: the confirm text block, then
        /// the script block.
        /// </summary>
        private static string Confirm_End(Control ctl, string CJavaScript, string CText, bool? LocalizeCText, string CTextFormatArgs, string CTextFormatArgDelimiters, bool? LocalizeCTextFormatArgs)
        {
            StringBuilder output = new StringBuilder();
            if (CText != null && CText.Length > 0)
            {
                // For a StyledDropDownList, the else branch of a declined confirm calls
                // StyledDropDownList.Act with 'reset' for this list. Every other control just
                // closes the block.
                if (ctl is StyledDropDownList)
                {
                    output.Append("}else{StyledDropDownList.Act('");
                    output.Append(ctl.ClientID);
                    output.Append("','reset')};");
                }
                else
                {
                    output.Append("};");
                }
            }

            if (CJavaScript != null && CJavaScript.Length > 0)
            {
                if (ctl is StyledDropDownList)
                {
                    output.Append("}else{StyledDropDownList.Act('");
                    output.Append(ctl.ClientID);
                    output.Append("','reset')};");
                }
                else
                {
                    output.Append("};");
                }
            }

            return (output.ToString());
        }

        /// <summary>
        /// Builds the script that runs just before the action: Clicking.Act(popup, wait,
        /// disablePage, enableScript, waitText, waitMs), plus the disable call for DisableButton.
        /// It becomes part of actionString, so a confirm popup defers it along with the action.
        /// </summary>
        private static string PreActionProcess(Control ctl, bool NormallyWait)
        {
            StringBuilder output = new StringBuilder();

            // This flag is true only for StyledButton and StyledLinkButton, whatever the action.
            bool PopupProcess = ctl is StyledButton || ctl is StyledLinkButton;
            // && binds tighter than ||. Auto waits only when NormallyWait is true, On always
            // waits, and Off never waits.
            bool WaitProcess = ((IWidgetClickable)ctl).WaitForReturnPage == WaitType.Auto && NormallyWait || ((IWidgetClickable)ctl).WaitForReturnPage == WaitType.On;
            // PageProcess and ButtonAct both imply WaitProcess, so the test below is true exactly
            // when PopupProcess or WaitProcess is true.
            bool PageProcess = WaitProcess && ((IWidgetClickable)ctl).WaitBehavior == WaitMethod.DisablePage;
            bool ButtonAct = WaitProcess && ((IWidgetClickable)ctl).WaitBehavior == WaitMethod.DisableButton;

            if (PopupProcess || WaitProcess || PageProcess || ButtonAct)
            {
                output.Append("Clicking.Act(");
                if (PopupProcess) output.Append("true,"); else output.Append("false,");
                if (WaitProcess) output.Append("true,"); else output.Append("false,");
                if (PageProcess) output.Append("true"); else output.Append("false");

                if (ButtonAct && ctl is IWidgetEnableByJavaScript)
                {
                    output.Append(",'");
                    // Single quotes become &quot; because the enable script is passed inside a
                    // single-quoted literal.
                    output.Append(((IWidgetEnableByJavaScript)ctl).JavaScript_setEnabled().Replace("'", "&quot;"));
                    output.Append("'");
                }
                else
                {
                    output.Append(",null");
                }

                if (ctl is WidgetWithSkin_TextButton && ((WidgetWithSkin_TextButton)ctl).WaitText.Length > 0)
                {
                    output.Append(",'");
                    output.Append(TranslateText.getPleaseWaitTranslation(ctl, ((WidgetWithSkin_TextButton)ctl).WaitText));
                    output.Append("'");
                }
                else
                {
                    output.Append(",null");
                }

                // Unset (-1) and any other negative value pass null; 0 passes 0.
                if (ctl is WidgetWithSkin_TextButton && ((WidgetWithSkin_TextButton)ctl).WaitTimeInMilliseconds >= 0)
                {
                    output.Append(",");
                    output.Append(((WidgetWithSkin_TextButton)ctl).WaitTimeInMilliseconds);
                }
                else
                {
                    output.Append(",null");
                }

                output.Append(");");
            }

            // The disable call must stay between PostBackRemember.EnabledBypass(true) and
            // EnabledBypass(false).
            if (ButtonAct && ctl is IWidgetEnableByJavaScript)
            {
                output.Append("PostBackRemember.EnabledBypass(true);");
                output.Append(((IWidgetEnableByJavaScript)ctl).JavaScript_setDisabled());
                output.Append("PostBackRemember.EnabledBypass(false);");
            }

            return (output.ToString());
        }

        /// <summary>
        /// When ConfirmPopupUrl or ConfirmPopupUrl_JavaScript is set, the action no longer runs
        /// inline. It is registered as the function &lt;ClientID&gt;_OnPopupConfirmScript, and the
        /// click instead opens a modal popup that names that function as its OK callback. The
        /// action, including the wait screen from PreActionProcess, then runs only when that popup
        /// closes with OK.
        /// </summary>
        private static string ConfirmPopupProcess(Control ctl, StringBuilder actionString)
        {
            // When neither confirm popup property is set, the action is returned unchanged and
            // runs inline.
            if (((IWidgetClickable)ctl).ConfirmPopupUrl.Length == 0 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.Length == 0) return (actionString.ToString());

            StringBuilder output = new StringBuilder();

            if (((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.Length > 0)
            {
                // The URL script takes the same three forms as the confirm script. A plain
                // "getUrl()" is inlined as the url argument, and anything else becomes the
                // registered function UrlJS_<ClientID>.
                if (((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf("\"") == -1 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf("\\") == -1 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf("/") == -1 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf(">") == -1 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf("<") == -1 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf("\n") == -1 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf("\r") == -1 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf(";") == -1 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf("return") == -1)
                {
                    output.Append("{ Popup.Launch(");
                    output.Append(((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript);
                    output.Append(",");
                }
                else if (((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf("return") != -1 && ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript.IndexOf("function") == -1)
                {
                    if (ctl is StyledHyperLink)
                    {
                        ScriptRegistration.RegisterStartupScript(ctl, "UrlJS_" + ctl.ClientID, "function UrlJS_" + ctl.ClientID + "(){" + ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript + ";};");
                        output.Append("{ Popup.Launch(UrlJS_");
                        output.Append(ctl.ClientID);
                        output.Append("(),");
                    }
                    else
                    {
                        ScriptRegistration.RegisterStartupScript(ctl, "UrlJS_" + ctl.ClientID, "function UrlJS_" + ctl.ClientID + "(event){" + ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript + ";};");
                        output.Append("{ Popup.Launch(UrlJS_");
                        output.Append(ctl.ClientID);
                        output.Append("(event),");
                    }
                }
                else
                {
                    if (ctl is StyledHyperLink)
                    {
                        ScriptRegistration.RegisterStartupScript(ctl, "UrlJS_" + ctl.ClientID, "function UrlJS_" + ctl.ClientID + "(){return(" + ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript + ");};");
                        output.Append("{ Popup.Launch(UrlJS_");
                        output.Append(ctl.ClientID);
                        output.Append("(),");
                    }
                    else
                    {
                        ScriptRegistration.RegisterStartupScript(ctl, "UrlJS_" + ctl.ClientID, "function UrlJS_" + ctl.ClientID + "(event){return(" + ((IWidgetClickable)ctl).ConfirmPopupUrl_JavaScript + ");};");
                        output.Append("{ Popup.Launch(UrlJS_");
                        output.Append(ctl.ClientID);
                        output.Append("(event),");
                    }
                }
            }
            else
            {
                output.Append("{ Popup.Launch(");
                output.Append("'");
                output.Append(PathUtils.GetTildaPath(((IWidgetClickable)ctl).ConfirmPopupUrl));
                output.Append("',");
            }

            // The rest of the arguments follow Popup.Launch's positional order. The confirm popup
            // always opens as '_blank', with no position, resizable, size and position not
            // remembered, Modal, the confirm function as OK callback, no cancel, arguments or
            // apply callback, and no scroll bars.
            output.Append("'_blank',");
            if (!((IWidgetClickable)ctl).ConfirmPopupWidth.HasValue)
            {
                output.Append("null,");
            }
            else
            {
                output.Append(((IWidgetClickable)ctl).ConfirmPopupWidth);
                output.Append(",");
            }
            if (!((IWidgetClickable)ctl).ConfirmPopupHeight.HasValue)
            {
                output.Append("null,");
            }
            else
            {
                output.Append(((IWidgetClickable)ctl).ConfirmPopupHeight);
                output.Append(",");
            }
            output.Append("null,");
            output.Append("null,");
            output.Append("true,");
            output.Append("false,");
            output.Append("false,");
            output.Append("'Modal',");
            output.Append("'");
            output.Append(ctl.ClientID);
            output.Append("_OnPopupConfirmScript',");
            output.Append("null,");
            output.Append("null,");
            output.Append("null,");
            if (((IWidgetClickable)ctl).ConfirmPopupModalPreference == ModalPreferenceType.WindowOpen)
            {
                output.Append("'WindowOpen',");
            }
            else
            {
                output.Append("'ShowModalDialog',");
            }
            output.Append("false); }");

            // This name must match the one passed as the OK callback above. The function body is
            // the whole deferred action.
            ScriptRegistration.RegisterStartupScript(ctl, ctl.ClientID + "_OnPopupConfirmScript", "function " + ctl.ClientID + "_OnPopupConfirmScript(){" + actionString + "};");
            return (output.ToString());
        }

        public static string ClickString(Control ctl, ClickType whoClicked, string clickSelectButton)
        {
            return (ClickString(ctl, whoClicked, clickSelectButton, true));
        }

        /// <summary>
        /// Builds the client script for one click on any IWidgetClickable control. The blocks nest
        /// in this order: a guard (Enter-key test, bare block or Clicking.Test), the
        /// before-validation confirm script and text, client validation where it applies, the
        /// after-validation confirm script and text, an optional confirm popup, and then the action
        /// itself. Each brace opened on the way in is closed on the way out in reverse order. A new
        /// branch must close exactly what it opens, or the emitted script will not parse.
        /// </summary>
        public static string ClickString(Control ctl, ClickType whoClicked, string clickSelectButton, bool checkEnablement)
        {
            // A control that isn't Visible gets an empty string and registers no startup scripts.
            // For this class, Visible already includes the rights and visibility Remove rules.
            if (ctl.Visible)
            {
                // The popup callbacks are registered as <ClientID>_OnOkScript, _OnApplyScript and
                // _OnCancelScript. The PopupLaunch branch passes these names, so both sides must
                // use the same naming.
                if (((IWidgetClickable)ctl).PopupOnOkScript != null && ((IWidgetClickable)ctl).PopupOnOkScript.Length > 0) ScriptRegistration.RegisterStartupScript(ctl, ctl.ClientID + "_OnOkScript", "function " + ctl.ClientID + "_OnOkScript(){" + ((IWidgetClickable)ctl).PopupOnOkScript + "};");
                if (((IWidgetClickable)ctl).PopupOnApplyScript != null && ((IWidgetClickable)ctl).PopupOnApplyScript.Length > 0) ScriptRegistration.RegisterStartupScript(ctl, ctl.ClientID + "_OnApplyScript", "function " + ctl.ClientID + "_OnApplyScript(){" + ((IWidgetClickable)ctl).PopupOnApplyScript + "};");
                if (((IWidgetClickable)ctl).PopupOnCancelScript != null && ((IWidgetClickable)ctl).PopupOnCancelScript.Length > 0) ScriptRegistration.RegisterStartupScript(ctl, ctl.ClientID + "_OnCancelScript", "function " + ctl.ClientID + "_OnCancelScript(){" + ((IWidgetClickable)ctl).PopupOnCancelScript + "};");

                StringBuilder output = new StringBuilder();
                StringBuilder actionString = new StringBuilder();

                string CheckParent;
                // Menu items pass "MenuItem" as a second argument to Clicking.Test. Every other
                // control passes only its ClientID.
                if ((ctl is GTopNavBar_MenuItem || ctl is GTopNavBar_SubMenuItem || ctl is StyledButton_MenuItem || ctl is StyledButton_SubMenuItem)) CheckParent = "MenuItem"; else CheckParent = string.Empty;

                // OnClientClick gets its own guarded block, which is closed before the main guard
                // opens. It therefore runs ahead of the confirms and validation and sits outside
                // their nesting.
                if (((IWidgetClickable)ctl).OnClientClick != null && ((IWidgetClickable)ctl).OnClientClick.Length > 0)
                {
                    // For key clicks only Enter (keyCode 13) counts, and never when it comes from
                    // a TEXTAREA, where Enter must still add a new line. IE reports the element as
                    // srcElement, other browsers as target.
                    if (whoClicked == ClickType.Key)
                    {
                        if (DesignerUtils.IsIEBrowser(ctl)) output.Append("if ((event.keyCode == 13) && (event.srcElement.tagName != 'TEXTAREA')) {");
                        else output.Append("if ((event.keyCode == 13) && (event.target.tagName != 'TEXTAREA')) {");
                    }
                    else if (!checkEnablement)
                    {
                        // With checkEnablement false the block runs unconditionally and
                        // Clicking.Test is skipped.
                        output.Append("{");
                    }
                    else
                    {
                        output.Append("if(Clicking.Test('");
                        output.Append(ctl.ClientID);
                        output.Append("'");
                        if (CheckParent.Length > 0)
                        {
                            output.Append(",'");
                            output.Append(CheckParent);
                            output.Append("'");
                        }
                        output.Append(")){");
                    }
                    // Script without double quotes, backslashes, slashes, angle brackets or line
                    // breaks is written inline. Anything else moves into the registered function
                    // OCC_<ClientID>, and only the call is inlined, which keeps those characters
                    // out of the click string.
                    if (((IWidgetClickable)ctl).OnClientClick.IndexOf("\"") == -1 && ((IWidgetClickable)ctl).OnClientClick.IndexOf("\\") == -1 && ((IWidgetClickable)ctl).OnClientClick.IndexOf("/") == -1 && ((IWidgetClickable)ctl).OnClientClick.IndexOf(">") == -1 && ((IWidgetClickable)ctl).OnClientClick.IndexOf("<") == -1 && ((IWidgetClickable)ctl).OnClientClick.IndexOf("\n") == -1 && ((IWidgetClickable)ctl).OnClientClick.IndexOf("\r") == -1)
                    {
                        output.Append(((IWidgetClickable)ctl).OnClientClick);
                    }
                    else if (ctl is StyledHyperLink)
                    {
                        output.Append("OCC_" + ctl.ClientID + "();");
                        ScriptRegistration.RegisterStartupScript(ctl, "OCC_" + ctl.ClientID, "function OCC_" + ctl.ClientID + "(){" + ((IWidgetClickable)ctl).OnClientClick + "};");
                    }
                    else
                    {
                        output.Append("OCC_" + ctl.ClientID + "(event);");
                        ScriptRegistration.RegisterStartupScript(ctl, "OCC_" + ctl.ClientID, "function OCC_" + ctl.ClientID + "(event){" + ((IWidgetClickable)ctl).OnClientClick + "};");
                    }
                    output.Append("};");
                }

                if (whoClicked == ClickType.Key)
                {
                    if (DesignerUtils.IsIEBrowser(ctl)) output.Append("if ((event.keyCode == 13) && (event.srcElement.tagName != 'TEXTAREA')) {");
                    else output.Append("if ((event.keyCode == 13) && (event.target.tagName != 'TEXTAREA')) {");
                }
                else if (!checkEnablement)
                {
                    output.Append("{");
                }
                else
                {
                    output.Append("if(Clicking.Test('");
                    output.Append(ctl.ClientID);
                    output.Append("'");
                    if (CheckParent.Length > 0)
                    {
                        output.Append(",'");
                        output.Append(CheckParent);
                        output.Append("'");
                    }
                    output.Append(")){");
                }

                // Opens the before-validation confirm. Confirm_BeforeValidation_End near the end
                // closes it, outside every action branch.
                output.Append(Confirm_BeforeValidation_Start(ctl));

                if (((IWidgetClickable)ctl).Action == ButtonAction.Event)
                {
                    // Standard Web Forms check: it throws when the control isn't inside a
                    // server-side form, which a postback needs.
                    if (ctl.Page != null) ctl.Page.VerifyRenderingInServerForm(ctl);

                    if (ctl.Page != null)
                    {
                        // The validation test is added only when the page has validators and
                        // CausesValidation is set. When Page_ClientValidate isn't defined as a
                        // function, the test passes and the action proceeds. An empty
                        // ValidationGroup validates the default group.
                        if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).CausesValidation)
                        {
                            output.Append("if (typeof(Page_ClientValidate) != 'function' ||  Page_ClientValidate('");
                            if (((IWidgetClickable)ctl).ValidationGroup != null && ((IWidgetClickable)ctl).ValidationGroup.Length > 0) output.Append(((IWidgetClickable)ctl).ValidationGroup);
                            output.Append("')){");

                            // The after-validation confirm sits inside the validation test, so it
                            // only asks once client validation has passed.
                            output.Append(Confirm_AfterValidation_Start(ctl));

                            // NormallyWait is true, so with WaitForReturnPage Auto a postback
                            // shows the wait screen.
                            actionString.Append(PreActionProcess(ctl, true));

                            if (clickSelectButton != null && clickSelectButton.Length > 0)
                            {
                                if (ctl is TabNav_Tab || ctl is TabNav_SubTab)
                                {
                                    // For tabs, the select script runs with Tabs.BypassSwitch set
                                    // to true, and the flag is reset right after it.
                                    actionString.Append("Tabs.BypassSwitch=true;" + clickSelectButton + "Tabs.BypassSwitch=false;");
                                }
                                else
                                {
                                    actionString.Append(clickSelectButton);
                                }
                            }

                            // If the postback call throws on the client, StopPageWait ends the
                            // wait screen that PreActionProcess may have started.
                            actionString.Append("try {");
                            if (((IWidgetClickable)ctl).PostBackUrl.Length > 0)
                            {
                                // Cross-page postback. These PostBackOptions request auto
                                // postback, client submit and validation of ValidationGroup, with
                                // PostBackUrl (resolved by GetTildaPath) as the form action.
                                // Because autoPostBack is true, the framework wraps the call in
                                // setTimeout('...', 0). The Replace calls strip that wrapper and
                                // turn double quotes into single quotes, so the call can be
                                // embedded in this click string.
                                actionString.Append(ctl.Page.ClientScript.GetPostBackEventReference(new PostBackOptions(ctl, string.Empty, PathUtils.GetTildaPath(((IWidgetClickable)ctl).PostBackUrl), true, false, false, true, true, ((IWidgetClickable)ctl).ValidationGroup)).Replace("setTimeout('", "").Replace("', 0)", "").Replace("\"", "'"));
                            }
                            else
                            {
                                // Plain postback to this control with an empty argument;
                                // RaisePostBackEvent handles it on the server.
                                actionString.Append(ctl.Page.ClientScript.GetPostBackEventReference(ctl, string.Empty));
                            }
                            actionString.Append("} catch(e) {StopPageWait();}");

                            // actionString holds everything that runs on a confirmed click.
                            // ConfirmPopupProcess either returns it as it is or defers it behind
                            // the confirm popup.
                            output.Append(ConfirmPopupProcess(ctl, actionString));

                            output.Append(Confirm_AfterValidation_End(ctl));

                            output.Append("}");
                            output.Append(" else if (typeof(Page_ClientValidate) == 'function') {");
                            output.Append("try {");
                            if (((IWidgetClickable)ctl).PostBackUrl.Length > 0)
                            {
                                output.Append(ctl.Page.ClientScript.GetPostBackEventReference(new PostBackOptions(ctl, string.Empty, PathUtils.GetTildaPath(((IWidgetClickable)ctl).PostBackUrl), true, false, false, true, true, ((IWidgetClickable)ctl).ValidationGroup)).Replace("setTimeout('", "").Replace("', 0)", "").Replace("\"", "'"));
                            }
                            else
                            {
                                output.Append(ctl.Page.ClientScript.GetPostBackEventReference(ctl, string.Empty));
                            }
                            output.Append("} catch(e) {StopPageWait();}");
                            output.Append("}");
                        }
                        else
                        {
                            // Without validators, or with CausesValidation off, the same sequence
                            // is built with no validation test and no closing brace for one.
                            output.Append(Confirm_AfterValidation_Start(ctl));

                            actionString.Append(PreActionProcess(ctl, true));

                            if (clickSelectButton != null && clickSelectButton.Length > 0)
                            {
                                if (ctl is TabNav_Tab || ctl is TabNav_SubTab)
                                {
                                    actionString.Append("Tabs.BypassSwitch=true;" + clickSelectButton + "Tabs.BypassSwitch=false;");
                                }
                                else
                                {
                                    actionString.Append(clickSelectButton);
                                }
                            }

                            actionString.Append("try {");
                            if (((IWidgetClickable)ctl).PostBackUrl.Length > 0)
                            {
                                actionString.Append(ctl.Page.ClientScript.GetPostBackEventReference(new PostBackOptions(ctl, string.Empty, PathUtils.GetTildaPath(((IWidgetClickable)ctl).PostBackUrl), true, false, false, true, true, ((IWidgetClickable)ctl).ValidationGroup)).Replace("setTimeout('", "").Replace("', 0)", "").Replace("\"", "'"));
                            }
                            else
                            {
                                actionString.Append(ctl.Page.ClientScript.GetPostBackEventReference(ctl, string.Empty));
                            }
                            actionString.Append("} catch(e) {StopPageWait();}");

                            output.Append(ConfirmPopupProcess(ctl, actionString));

                            output.Append(Confirm_AfterValidation_End(ctl));
                        }
                    }
                }
                else if (((IWidgetClickable)ctl).Action == ButtonAction.JavaScript && ((IWidgetClickable)ctl).JavaScript.Length > 0)
                {
                    // The JavaScript action is gated by JavaScriptCausesValidation, which defaults
                    // to false, not by CausesValidation.
                    if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).JavaScriptCausesValidation)
                    {
                        output.Append("if (typeof(Page_ClientValidate) != 'function' ||  Page_ClientValidate('");
                        if (((IWidgetClickable)ctl).ValidationGroup != null && ((IWidgetClickable)ctl).ValidationGroup.Length > 0) output.Append(((IWidgetClickable)ctl).ValidationGroup);
                        output.Append("')){");

                        output.Append(Confirm_AfterValidation_Start(ctl));

                        // NormallyWait is false, so script actions show a wait screen only when
                        // WaitForReturnPage is On.
                        actionString.Append(PreActionProcess(ctl, false));

                        if (clickSelectButton != null && clickSelectButton.Length > 0)
                        {
                            actionString.Append(clickSelectButton);
                        }

                        // Uses the same inline-or-function rule as OnClientClick, with the
                        // function named JS_<ClientID>. KNx() is called after the script in every
                        // form.
                        if (((IWidgetClickable)ctl).JavaScript.IndexOf("\"") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("\\") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("/") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf(">") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("<") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("\n") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("\r") == -1)
                        {
                            actionString.Append(((IWidgetClickable)ctl).JavaScript);
                            actionString.Append(";KNx();");
                        }
                        else if (ctl is StyledHyperLink)
                        {
                            actionString.Append("JS_" + ctl.ClientID + "();KNx();");
                            ScriptRegistration.RegisterStartupScript(ctl, "JS_" + ctl.ClientID, "function JS_" + ctl.ClientID + "(){" + ((IWidgetClickable)ctl).JavaScript + "};");
                        }
                        else
                        {
                            actionString.Append("JS_" + ctl.ClientID + "(event);KNx();");
                            ScriptRegistration.RegisterStartupScript(ctl, "JS_" + ctl.ClientID, "function JS_" + ctl.ClientID + "(event){" + ((IWidgetClickable)ctl).JavaScript + "};");
                        }

                        output.Append(ConfirmPopupProcess(ctl, actionString));

                        output.Append(Confirm_AfterValidation_End(ctl));

                        output.Append("}");
                    }
                    else
                    {
                        output.Append(Confirm_AfterValidation_Start(ctl));

                        actionString.Append(PreActionProcess(ctl, false));

                        if (clickSelectButton != null && clickSelectButton.Length > 0)
                        {
                            actionString.Append(clickSelectButton);
                        }

                        if (((IWidgetClickable)ctl).JavaScript.IndexOf("\"") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("\\") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("/") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf(">") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("<") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("\n") == -1 && ((IWidgetClickable)ctl).JavaScript.IndexOf("\r") == -1)
                        {
                            actionString.Append(((IWidgetClickable)ctl).JavaScript);
                            actionString.Append(";KNx();");
                        }
                        else if (ctl is StyledHyperLink)
                        {
                            actionString.Append("JS_" + ctl.ClientID + "();KNx();");
                            ScriptRegistration.RegisterStartupScript(ctl, "JS_" + ctl.ClientID, "function JS_" + ctl.ClientID + "(){" + ((IWidgetClickable)ctl).JavaScript + "};");
                        }
                        else
                        {
                            actionString.Append("JS_" + ctl.ClientID + "(event);KNx();");
                            ScriptRegistration.RegisterStartupScript(ctl, "JS_" + ctl.ClientID, "function JS_" + ctl.ClientID + "(event){" + ((IWidgetClickable)ctl).JavaScript + "};");
                        }

                        output.Append(ConfirmPopupProcess(ctl, actionString));

                        output.Append(Confirm_AfterValidation_End(ctl));
                    }
                }
                else if (((IWidgetClickable)ctl).Action == ButtonAction.Refresh)
                {
                    output.Append(Confirm_AfterValidation_Start(ctl));

                    actionString.Append(PreActionProcess(ctl, false));

                    if (clickSelectButton != null && clickSelectButton.Length > 0)
                    {
                        actionString.Append(clickSelectButton);
                    }

                    actionString.Append("ClickAct.Refresh();");

                    output.Append(ConfirmPopupProcess(ctl, actionString));

                    output.Append(Confirm_AfterValidation_End(ctl));
                }
                else if (((IWidgetClickable)ctl).Action == ButtonAction.URL && ((IWidgetClickable)ctl).NavigateUrl.Length == 0)
                {
                    // A URL action without NavigateUrl emits only the pre-action script and any
                    // select script, so nothing navigates.
                    output.Append(Confirm_AfterValidation_Start(ctl));

                    actionString.Append(PreActionProcess(ctl, false));

                    if (clickSelectButton != null && clickSelectButton.Length > 0)
                    {
                        actionString.Append(clickSelectButton);
                    }

                    output.Append(ConfirmPopupProcess(ctl, actionString));

                    output.Append(Confirm_AfterValidation_End(ctl));
                }
                else if (((IWidgetClickable)ctl).Action == ButtonAction.URL && ((IWidgetClickable)ctl).NavigateUrl.Length > 0)
                {
                    output.Append(Confirm_AfterValidation_Start(ctl));

                    // By default, only a same-window navigation (Target empty or _self) waits for
                    // a return page, and only if the URL isn't javascript:, mailto: or ftp:. Every
                    // other target or scheme waits only when WaitForReturnPage is On.
                    if ((((IWidgetClickable)ctl).Target == "" || ((IWidgetClickable)ctl).Target.ToLower() == "_self") && (((IWidgetClickable)ctl).NavigateUrl.ToLower().IndexOf("javascript:") == -1 && ((IWidgetClickable)ctl).NavigateUrl.ToLower().IndexOf("mailto:") == -1) && ((IWidgetClickable)ctl).NavigateUrl.ToLower().IndexOf("ftp:") == -1)
                    {
                        actionString.Append(PreActionProcess(ctl, true));
                    }
                    else
                    {
                        actionString.Append(PreActionProcess(ctl, false));
                    }

                    if (clickSelectButton != null && clickSelectButton.Length > 0)
                    {
                        // The Tabs.BypassSwitch wrapper applies only when the tab navigates in the
                        // same window.
                        if ((ctl is TabNav_Tab || ctl is TabNav_SubTab) && (((IWidgetClickable)ctl).Target == "" || ((IWidgetClickable)ctl).Target.ToLower() == "_self"))
                        {
                            actionString.Append("Tabs.BypassSwitch=true;" + clickSelectButton + "Tabs.BypassSwitch=false;");
                        }
                        else
                        {
                            actionString.Append(clickSelectButton);
                        }
                    }

                    // The first argument names the NewWindowForURLs mode. Any value other than
                    // TopFrameOnly or Off is sent as 'OpenWinOn'.
                    switch (((IWidgetClickable)ctl).NewWindowForURLs)
                    {
                        case (NewWindowForURLsType.TopFrameOnly):
                            actionString.Append("ClickAct.URL('OpenWinTop','");
                            break;
                        case (NewWindowForURLsType.Off):
                            actionString.Append("ClickAct.URL('OpenWinOff','");
                            break;
                        default:
                            actionString.Append("ClickAct.URL('OpenWinOn','");
                            break;
                    }
                    // Percent signs are sent as "$percent$" before the tilde path is resolved.
                    // Example: "~/Report.aspx?q=50%" becomes "…q=50$percent$".
                    actionString.Append(PathUtils.GetTildaPath(((IWidgetClickable)ctl).NavigateUrl.Replace("%", "$percent$")));
                    actionString.Append("',");
                    // For an empty or _self target, and for mailto: links, the target is passed as
                    // null, except that ftp: links in that case get '_blank'. Any other target is
                    // quoted as given.
                    if (((IWidgetClickable)ctl).Target == "" || ((IWidgetClickable)ctl).Target.ToLower() == "_self" || ((IWidgetClickable)ctl).NavigateUrl.ToLower().IndexOf("mailto:") != -1)
                    {
                        if (((IWidgetClickable)ctl).NavigateUrl.ToLower().IndexOf("ftp:") != -1) actionString.Append("'_blank'");
                        else actionString.Append("null");
                    }
                    else
                    {
                        actionString.Append("'");
                        actionString.Append(((IWidgetClickable)ctl).Target);
                        actionString.Append("'");
                    }
                    actionString.Append(");");

                    output.Append(ConfirmPopupProcess(ctl, actionString));

                    output.Append(Confirm_AfterValidation_End(ctl));
                }
                else if (((IWidgetClickable)ctl).Action == ButtonAction.FileDownload && ((IWidgetClickable)ctl).NavigateUrl.Length > 0)
                {
                    output.Append(Confirm_AfterValidation_Start(ctl));

                    actionString.Append(PreActionProcess(ctl, false));

                    if (clickSelectButton != null && clickSelectButton.Length > 0)
                    {
                        actionString.Append(clickSelectButton);
                    }

                    // FileDownload never waits by default. Unlike URL, its NavigateUrl is not
                    // %-substituted.
                    actionString.Append("ClickAct.Download('");
                    actionString.Append(PathUtils.GetTildaPath(((IWidgetClickable)ctl).NavigateUrl));
                    actionString.Append("');");

                    output.Append(ConfirmPopupProcess(ctl, actionString));

                    output.Append(Confirm_AfterValidation_End(ctl));
                }
                else if (((IWidgetClickable)ctl).Action == ButtonAction.PopupLaunch)
                {
                    // This test opens a block that is closed at the end of the branch under the
                    // same condition. Both conditions must stay identical, or the braces won't
                    // balance.
                    if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).CausesValidation)
                    {
                        output.Append("if (typeof(Page_ClientValidate) != 'function' ||  Page_ClientValidate('");
                        if (((IWidgetClickable)ctl).ValidationGroup != null && ((IWidgetClickable)ctl).ValidationGroup.Length > 0) output.Append(((IWidgetClickable)ctl).ValidationGroup);
                        output.Append("')){");
                    }

                    output.Append(Confirm_AfterValidation_Start(ctl));

                    actionString.Append(PreActionProcess(ctl, false));

                    if (clickSelectButton != null && clickSelectButton.Length > 0)
                    {
                        actionString.Append(clickSelectButton);
                    }

                    // Popup.Launch takes positional arguments: url, name, width, height, x, y,
                    // resizable, rememberSize, rememberPosition, type, ok callback, cancel
                    // callback, arguments, apply callback, modal preference and scroll bars.
                    // ConfirmPopupProcess builds the same call, so both must keep this order.
                    actionString.Append("Popup.Launch(");

                    // A null PopupUrl fails here, at render time, not when the properties are set.
                    // An empty string is accepted.
                    if (((IWidgetClickable)ctl).PopupUrl == null) throw new ApplicationException("Widget Control (" + ctl.ClientID + ") must have PopupUrl set when the action is PopupLaunch.");
                    actionString.Append("'");
                    actionString.Append(PathUtils.GetTildaPath(((IWidgetClickable)ctl).PopupUrl.Replace("%", "$percent$")));
                    actionString.Append("',");

                    actionString.Append("'");
                    // PopupName is quoted as it is. When unset it is derived from PopupUrl.
                    actionString.Append(((IWidgetClickable)ctl).PopupName);
                    actionString.Append("',");
                    if (!((IWidgetClickable)ctl).PopupWidth.HasValue)
                    {
                        actionString.Append("null,");
                    }
                    else
                    {
                        actionString.Append(((IWidgetClickable)ctl).PopupWidth);
                        actionString.Append(",");
                    }
                    if (!((IWidgetClickable)ctl).PopupHeight.HasValue)
                    {
                        actionString.Append("null,");
                    }
                    else
                    {
                        actionString.Append(((IWidgetClickable)ctl).PopupHeight);
                        actionString.Append(",");
                    }
                    if (!((IWidgetClickable)ctl).PopupX.HasValue)
                    {
                        actionString.Append("null,");
                    }
                    else
                    {
                        actionString.Append(((IWidgetClickable)ctl).PopupX);
                        actionString.Append(",");
                    }
                    if (!((IWidgetClickable)ctl).PopupY.HasValue)
                    {
                        actionString.Append("null,");
                    }
                    else
                    {
                        actionString.Append(((IWidgetClickable)ctl).PopupY);
                        actionString.Append(",");
                    }
                    actionString.Append(((IWidgetClickable)ctl).PopupResizable ? "true," : "false,");
                    actionString.Append(((IWidgetClickable)ctl).PopupRememberSize ? "true," : "false,");
                    actionString.Append(((IWidgetClickable)ctl).PopupRememberPosition ? "true," : "false,");
                    switch (((IWidgetClickable)ctl).PopupType)
                    {
                        case (TypeOfPopup.Modal):
                            actionString.Append("'Modal',");
                            break;
                        case (TypeOfPopup.Modeless):
                            actionString.Append("'Modeless',");
                            break;
                        case (TypeOfPopup.Independent):
                            actionString.Append("'Independent',");
                            break;
                    }
                    // A null script passes null. Otherwise the argument is the name of the
                    // function registered at the top of this method.
                    if (((IWidgetClickable)ctl).PopupOnOkScript == null)
                    {
                        actionString.Append("null,");
                    }
                    else
                    {
                        actionString.Append("'");
                        actionString.Append(ctl.ClientID);
                        actionString.Append("_OnOkScript',");
                    }
                    if (((IWidgetClickable)ctl).PopupOnCancelScript == null)
                    {
                        actionString.Append("null,");
                    }
                    else
                    {
                        actionString.Append("'");
                        actionString.Append(ctl.ClientID);
                        actionString.Append("_OnCancelScript',");
                    }
                    if (((IWidgetClickable)ctl).PopupArguments == null)
                    {
                        actionString.Append("null,");
                    }
                    else
                    {
                        // PopupArguments goes out as a quoted name, not as a value.
                        actionString.Append("'");
                        actionString.Append(((IWidgetClickable)ctl).PopupArguments);
                        actionString.Append("',");
                    }
                    if (((IWidgetClickable)ctl).PopupOnApplyScript == null)
                    {
                        actionString.Append("null,");
                    }
                    else
                    {
                        actionString.Append("'");
                        actionString.Append(ctl.ClientID);
                        actionString.Append("_OnApplyScript',");
                    }
                    if (((IWidgetClickable)ctl).PopupModalPreference == ModalPreferenceType.WindowOpen)
                    {
                        actionString.Append("'WindowOpen',");
                    }
                    else
                    {
                        actionString.Append("'ShowModalDialog',");
                    }
                    actionString.Append(((IWidgetClickable)ctl).PopupScrollBars ? "true);" : "false);");

                    output.Append(ConfirmPopupProcess(ctl, actionString));

                    output.Append(Confirm_AfterValidation_End(ctl));

                    if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).CausesValidation)
                    {
                        output.Append("}");
                    }
                }
                else if (((IWidgetClickable)ctl).Action == ButtonAction.PopupCloseOk)
                {
                    if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).CausesValidation)
                    {
                        output.Append("if (typeof(Page_ClientValidate) != 'function' ||  Page_ClientValidate('");
                        if (((IWidgetClickable)ctl).ValidationGroup != null && ((IWidgetClickable)ctl).ValidationGroup.Length > 0) output.Append(((IWidgetClickable)ctl).ValidationGroup);
                        output.Append("')){");
                    }

                    output.Append(Confirm_AfterValidation_Start(ctl));

                    actionString.Append(PreActionProcess(ctl, false));

                    if (clickSelectButton != null && clickSelectButton.Length > 0)
                    {
                        actionString.Append(clickSelectButton);
                    }

                    actionString.Append("Popup.CloseOk();");

                    output.Append(ConfirmPopupProcess(ctl, actionString));

                    output.Append(Confirm_AfterValidation_End(ctl));

                    if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).CausesValidation)
                    {
                        output.Append("}");
                    }
                }
                else if (((IWidgetClickable)ctl).Action == ButtonAction.PopupCloseCancel)
                {
                    if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).CausesValidation)
                    {
                        output.Append("if (typeof(Page_ClientValidate) != 'function' ||  Page_ClientValidate('");
                        if (((IWidgetClickable)ctl).ValidationGroup != null && ((IWidgetClickable)ctl).ValidationGroup.Length > 0) output.Append(((IWidgetClickable)ctl).ValidationGroup);
                        output.Append("')){");
                    }

                    output.Append(Confirm_AfterValidation_Start(ctl));

                    actionString.Append(PreActionProcess(ctl, false));

                    if (clickSelectButton != null && clickSelectButton.Length > 0)
                    {
                        actionString.Append(clickSelectButton);
                    }

                    actionString.Append("Popup.CloseCancel();");

                    output.Append(ConfirmPopupProcess(ctl, actionString));

                    output.Append(Confirm_AfterValidation_End(ctl));

                    if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).CausesValidation)
                    {
                        output.Append("}");
                    }
                }
                else if (((IWidgetClickable)ctl).Action == ButtonAction.PopupNoCloseApply)
                {
                    if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).CausesValidation)
                    {
                        output.Append("if (typeof(Page_ClientValidate) != 'function' ||  Page_ClientValidate('");
                        if (((IWidgetClickable)ctl).ValidationGroup != null && ((IWidgetClickable)ctl).ValidationGroup.Length > 0) output.Append(((IWidgetClickable)ctl).ValidationGroup);
                        output.Append("')){");
                    }

                    output.Append(Confirm_AfterValidation_Start(ctl));

                    actionString.Append(PreActionProcess(ctl, false));

                    if (clickSelectButton != null && clickSelectButton.Length > 0)
                    {
                        actionString.Append(clickSelectButton);
                    }

                    actionString.Append("Popup.NoCloseApply();");

                    output.Append(ConfirmPopupProcess(ctl, actionString));

                    output.Append(Confirm_AfterValidation_End(ctl));

                    if (ctl.Page.Validators.Count > 0 && ((IWidgetClickable)ctl).CausesValidation)
                    {
                        output.Append("}");
                    }
                }
                else
                {
                    // None, and any action whose required setting is missing (JavaScript without
                    // script, FileDownload without NavigateUrl), ends up here. Only the pre-action
                    // and select scripts run.
                    output.Append(Confirm_AfterValidation_Start(ctl));

                    actionString.Append(PreActionProcess(ctl, false));

                    if (clickSelectButton != null && clickSelectButton.Length > 0)
                    {
                        actionString.Append(clickSelectButton);
                    }

                    output.Append(ConfirmPopupProcess(ctl, actionString));

                    output.Append(Confirm_AfterValidation_End(ctl));
                }

                // Closes the before-validation confirm blocks. The "};" after it closes the guard
                // opened at the start.
                output.Append(Confirm_BeforeValidation_End(ctl));

                output.Append("};");
                return (output.ToString());
            }
            else return (string.Empty);
        }

        protected virtual void RenderAction(HtmlTextWriter writer)
        {
            RenderAction(writer, true);
        }

        /// <summary>
        /// Renders the click script as a mouse click with no select script.
        /// </summary>
        protected virtual void RenderAction(HtmlTextWriter writer, bool checkEnablement)
        {
            writer.Write(ClickString(this, ClickType.Click, null, checkEnablement));
        }

        protected virtual void RenderAction(StringBuilder output)
        {
            RenderAction(output, true);
        }

        protected virtual void RenderAction(StringBuilder output, bool checkEnablement)
        {
            output.Append(ClickString(this, ClickType.Click, null, checkEnablement));
        }

        protected virtual void RenderActionWithClickSelect(HtmlTextWriter writer, string clickSelectButton)
        {
            RenderActionWithClickSelect(writer, clickSelectButton, true);
        }

        protected virtual void RenderActionWithClickSelect(HtmlTextWriter writer, string clickSelectButton, bool checkEnablement)
        {
            writer.Write(ClickString(this, ClickType.Click, clickSelectButton, checkEnablement));
        }

        #endregion

        #region Private Internal Properties

        #region RightsGranted

        /// <summary>
        /// Stays null until GetRightsGranted first resolves a non-empty RightsString.
        /// </summary>
        private bool? _RightsGranted = null;

        #endregion

        #region RightsBehavior

        /// <summary>
        /// Ask marks "not resolved yet" for GetRightsBehavior.
        /// </summary>
        private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;

        #endregion

        #region VisibilityGranted

        private bool? _VisibilityGranted = null;

        #endregion

        #endregion

        #region Internal Protected Properties

        #region useEnabledFormValue

        /// <summary>
        /// Stays true until Enabled is set after Init.
        /// </summary>
        protected bool useEnabledFormValue = true;

        #endregion

        #region useHiddenFormValue

        protected bool useHiddenFormValue = true;

        #endregion

        #endregion
    }

    #endregion
}
