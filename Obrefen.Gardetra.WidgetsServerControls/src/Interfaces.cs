using System.Web.UI;
using System.Web.UI.WebControls;


namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    /// The rights and visibility hooks each receive the Control being checked, so one
    /// implementation can answer differently for each control.
    /// </summary>
    public interface IRightsOverrideInfo
    {
        string rightsStringOverride(Control control);
    }
    public interface IRightsInfo
    {
        bool rightsGranted(string RightsString, Control control);
    }
    public interface IRightsAskInfo
    {
        RightsBehaviorPreferenceType rightsBehaviorPreference(Control control);
    }
    public interface ILangInfo
    {
        string getString(string enumName);
    }
    public interface ISkinInfo
    {
        string getSkin();
    }
    public interface IVisibilityInfo
    {
        bool visibilityGranted(string VisibilityString, Control control);
    }
    public interface IVisibilityOverrideInfo
    {
        string visibilityStringOverride(Control control);
    }
    public interface ISelectIconSet
    {
        IconSetType IconSet { get; set;}
    }
    /// <summary>
    /// Controls which house Bottom Spacer must implemented this interface.
    /// </summary>
    public interface IWidgetBottomSpacer
    {
        Unit BottomSpacer
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Enabled here has the same name and type as in IWidgetEnableByJavaScript and
    /// IWidgetRightsAware. One public property therefore satisfies all three, and implementing any
    /// of them explicitly would give separate values.
    /// </summary>
    public interface IWidgetClickable
    {

        bool HtmlEncodeText
        {
            get;
            set;
        }

        bool Enabled
        {
            get;
            set;
        }
        ButtonAction Action
        {
            get;
            set;
        }

        string CommandName
        {
            get;
            set;
        }
        string CommandArgument
        {
            get;
            set;
        }
        string PostBackUrl
        {
            get;
            set;
        }
        string NavigateUrl
        {
            get;
            set;
        }
        string Target
        {
            get;
            set;
        }
        string JavaScript
        {
            get;
            set;
        }
        bool CausesValidation
        {
            get;
            set;
        }
        bool JavaScriptCausesValidation
        {
            get;
            set;
        }
        string ConfirmJavaScript
        {
            get;
            set;
        }
        string ConfirmJavaScript_AfterValidation
        {
            get;
            set;
        }
        string ConfirmText
        {
            get;
            set;
        }
        string ConfirmText_AfterValidation
        {
            get;
            set;
        }
        string ConfirmTextFormatArgs
        {
            get;
            set;
        }
        string ConfirmTextFormatArgs_AfterValidation
        {
            get;
            set;
        }
        string ConfirmTextFormatArgDelimiters
        {
            get;
            set;
        }
        string ConfirmTextFormatArgDelimiters_AfterValidation
        {
            get;
            set;
        }
        /// <summary>
        /// These flags are nullable so that an unset value can be told apart from an explicit
        /// false.
        /// </summary>
        bool? LocalizeConfirmText
        {
            get;
            set;
        }
        bool? LocalizeConfirmText_AfterValidation
        {
            get;
            set;
        }
        bool? LocalizeConfirmTextFormatArgs
        {
            get;
            set;
        }
        bool? LocalizeConfirmTextFormatArgs_AfterValidation
        {
            get;
            set;
        }
        string ValidationGroup
        {
            get;
            set;
        }
        WaitType WaitForReturnPage
        {
            get;
            set;
        }
        WaitMethod WaitBehavior
        {
            get;
            set;
        }
        NewWindowForURLsType NewWindowForURLs
        {
            get;
            set;
        }
        string PopupUrl
        {
            get;
            set;
        }
        string PopupName
        {
            get;
            set;
        }
        /// <summary>
        /// Size and position are nullable, so null is distinct from 0.
        /// </summary>
        int? PopupWidth
        {
            get;
            set;
        }
        int? PopupHeight
        {
            get;
            set;
        }
        bool PopupRememberSize
        {
            get;
            set;
        }
        bool PopupResizable
        {
            get;
            set;
        }
        int? PopupX
        {
            get;
            set;
        }
        int? PopupY
        {
            get;
            set;
        }
        bool PopupRememberPosition
        {
            get;
            set;
        }
        TypeOfPopup PopupType
        {
            get;
            set;
        }
        ModalPreferenceType PopupModalPreference
        {
            get;
            set;
        }
        bool PopupScrollBars
        {
            get;
            set;
        }
        string PopupOnOkScript
        {
            get;
            set;
        }
        string PopupOnApplyScript
        {
            get;
            set;
        }
        string PopupOnCancelScript
        {
            get;
            set;
        }
        string PopupArguments
        {
            get;
            set;
        }
        string ConfirmPopupUrl
        {
            get;
            set;
        }
        string ConfirmPopupUrl_JavaScript
        {
            get;
            set;
        }
        int? ConfirmPopupWidth
        {
            get;
            set;
        }
        int? ConfirmPopupHeight
        {
            get;
            set;
        }
        ModalPreferenceType ConfirmPopupModalPreference
        {
            get;
            set;
        }
        string OnClientClick
        {
            get;
            set;
        }
    }

    public interface IWidgetDeselectAllByJavaScript
    {
        string JavaScript_deselectAll();
    }

    public interface IWidgetEnableByJavaScript
    {

        bool Enabled
        {
            get;
            set;
        }
        bool ExcludeFromContainerEnableDisable
        {
            get;
            set;
        }
        /// <summary>
        /// The JavaScript_ members return script text for the page to emit.
        /// </summary>
        string JavaScript_setEnabled();
        string JavaScript_setDisabled();
        string JavaScript_getEnabled();
    }

    public interface IWidgetFocusByJavaScript
    {
        /// <summary>
        /// Should change the focus to the Widget
        /// </summary>
        string JavaScript_setFocus();
    }

    public interface IWidgetFootNoteSpacer
    {
        Unit FootNoteSpacer
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Controls which will hide and show by an external JavaScript call, must
    /// be implemented.
    /// </summary>
    public interface IWidgetHideByJavaScript
    {

        bool Hidden
        {
            get;
            set;
        }
        /// <summary>
        /// These signatures match IWidgetHideByJavaScriptOnly, so one pair of methods can satisfy
        /// both interfaces. The Only variant carries no Hidden property.
        /// </summary>
        string JavaScript_setHide();
        string JavaScript_setShow();
    }

    public interface IWidgetHideByJavaScriptOnly
    {
        string JavaScript_setHide();
        string JavaScript_setShow();
    }

    /// <summary>
    /// Controls which will swap Icon Images via External JavaScript Call
    /// </summary>
    public interface IWidgetIconImageByJavaScript
    {
        //for images that are part of the solution
        string JavaScript_setImage(ButtonTypeIconImage image);
    }

    /// <summary>
    /// Controls which will swap Images via External JavaScript Call
    /// </summary>
    public interface IWidgetImageByJavaScript
    {
        //for URL to IMG tag to external image in the site
        string JavaScript_setImage(string s);
        /// <summary>
        /// The string overload of JavaScript_setImage differs from the ButtonTypeIconImage one only
        /// by parameter type, so one class can implement both interfaces. This member takes the
        /// name of a client-side variable, so the image is known only in the browser.
        /// </summary>
        string JavaScript_setImageFromJavascriptVariable(string varName);
    }

    public interface IWidgetReportItemSwitch
    {
        /// <summary>
        /// This holds the name of a function, not a script body.
        /// </summary>
        string JavaScriptFunctionNameCalledOnItemChange
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Controls which will open and close by an external JavaScript call, must
    /// be implemented.
    /// </summary>
    public interface IWidgetMenuOpenCloseEvent
    {

        string onOpenJavaScript
        {
            get;
            set;
        }
        string onCloseJavaScript
        {
            get;
            set;
        }
    }

    /// <summary>
    ///	Controls which will Open/Close via an external JavaScript call,
    ///	which allow for collapsable content, must be implemented.
    /// </summary>
    public interface IWidgetOpenBoxByJavaScript
    {
        string JavaScript_openBox();
        string JavaScript_closeBox();
        string JavaScript_toggleBox();
        string JavaScript_getMaximized();
    }

    /// <summary>
    /// Controls which will allow changing UserInterface content based upon '
    /// an external JavaScript call 
    /// </summary>
    public interface IWidgetReadonlyByJavaScript
    {
        bool Readonly
        {
            get;
            set;
        }
        string JavaScript_setReadonly();
        string JavaScript_setReadwrite();
    }

    /// <summary>
    /// Controls which will be rights aware, ie set rights string which will identify what 
    /// rights are required to allow the control to stay as is, or if not met, to be disabled/removed/hidden
    /// </summary>
    public interface IWidgetRightsAware
    {
        string RightsString
        {
            get;
            set;
        }
        RightsBehaviorType RightsBehavior
        {
            get;
            set;
        }
        bool RightsOverrideSkip
        {
            get;
            set;
        }

        //these two are used by the rights code
        bool Enabled
        {
            get;
            set;
        }
        /// <summary>
        /// Visible is also declared by IWidgetVisibilityAware, so with one property the rights and
        /// visibility checks write the same flag. Control.Visible already has this name and type.
        /// </summary>
        bool Visible
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Controls which can have there scroll properties set to AUTO/ON/OFF
    /// </summary>
    public interface IWidgetScrollable
    {
        ScrollType Scrollable
        {
            get;
            set;
        }
        string JavaScript_setScrollAuto();
        string JavaScript_setScrollOn();
        string JavaScript_setScrollOff();

        /// <summary>
        /// Width and Height use Unit, as WebControl does, so a WebControl subclass can satisfy them
        /// with its inherited members.
        /// </summary>
        Unit Width
        {
            get;
            set;
        }
        Unit Height
        {
            get;
            set;
        }
        string onResizeStart
        {
            get;
            set;
        }
        string onResizeEnd
        {
            get;
            set;
        }
    }

    public interface IWidgetSelectByJavaScript
    {
        bool Selected
        {
            get;
            set;
        }
        string JavaScript_setClicked();
        string JavaScript_setSelected();
    }

    /// <summary>
    /// Controls which will swap Text via JavaScript Call
    /// </summary>
    public interface IWidgetTextChangeByJavaScript
    {
        string JavaScript_setText(string s);
        /// <summary>
        /// Only a variable name reaches the script, so the text value is read in the browser.
        /// </summary>
        string JavaScript_setTextFromJavascriptVariable(string varName);
        string JavaScript_getText();
    }

    /// <summary>
    /// Controls which contain an internal ToolTip Object
    /// </summary>
    public interface IWidgetToolTipByJavaScript
    {
        /// <summary>
        /// This has the same name and type as WebControl.ToolTip, so an inherited ToolTip can
        /// satisfy it.
        /// </summary>
        string ToolTip
        {
            get;
            set;
        }
        string JavaScript_setToolTip(string s);
        string JavaScript_setToolTipFromJavascriptVariable(string varName);
    }

    /// <summary>
    /// Controls which will be visibility aware, ie set visibility string which will identify what 
    /// rights/flags/capability are required to allow the control to stay as is, or if not met, 
    /// to be hidden/removed.
    /// </summary>
    public interface IWidgetVisibilityAware
    {
        string VisibilityString
        {
            get;
            set;
        }
        VisibilityBehaviorType VisibilityBehavior
        {
            get;
            set;
        }
        bool VisibilityOverrideSkip
        {
            get;
            set;
        }

        //these two are used by the visibility code
        bool Hidden
        {
            // Hidden is shared with IWidgetHideByJavaScript. One property satisfies both, so
            // script-driven hiding and the visibility checks act on the same value.
            get;
            set;
        }
        bool Visible
        {
            get;
            set;
        }
    }
}
