namespace Obrefen.CWW.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
    using Obrefen.CWW.Discovery.ConfigSet;
    using MimeZo.SecurityProvider;
    using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
    using Common = Obrefen.CWW.CWWLib.Common;
    using Obrefen.Gardetra.WidgetsServerControls;
    // The preset and pathway drop-downs hold the device's SecurityPreset and NonAuthServiceAccess values as numbers.
    using PresetType = Obrefen.CWW.Discovery.ConfigSet.SecurityPreset;
    using ServicePathwayRedirect = Obrefen.CWW.Discovery.ConfigSet.NonAuthServiceAccess;

    public class ConfigSetItemCtrl : CWWConfigSetBaseCtrl, INamingContainer
    {
        private ModeType _Mode;
        private ControlType _ControlType = ControlType.TextBox;
        private CWWCheckBox _ChkEnabled = new CWWCheckBox();
        private StyledLabel _StyledLabel = new StyledLabel();
        private StyledLabel _ControlHintLabel = new StyledLabel();
        private System.Web.UI.WebControls.Image _ErrorImage = new System.Web.UI.WebControls.Image();
        private Layout _ControlLayout;
        private StyledLabel _VerifyPassLabel;
        private CWWDropDownList _DdValue = new CWWDropDownList();
        private YesNoDropDownList _YesNoDropDownList = new YesNoDropDownList();
        private StyledLabel _LblOnControl = new StyledLabel();
        private YesNoType _YesNoType = YesNoType.YesNo;
        private CWWTextBox _TxtValue = new CWWTextBox();
        private CWWTextBox _TxtPassVerifyValue = new CWWTextBox();
        private UomDropDownList _UomDropDownList = new UomDropDownList();
        private bool _IsPasswordVerify = true;
        private int _ControlMaxLength = 250;
        private bool _ShowError;
        private bool _IgnoreEmptyValue;
        private Panel _LabelPlaceHolder = new Panel();
        private Panel _ConrolPlaceHolder = new Panel();
        private HiddenField _HidIsDisabled = new HiddenField();
        private HiddenField _HidIsSupported = new HiddenField();
        private HiddenField _HidValue = new HiddenField();
        private Unit _ControlWidth;
        private bool _IsSupported;
        private ShowDisplayType _DisplayType;
        private string _PassPlaceHolderValue = "";
        private string _DisplayStyle;
        private bool _IgnorePasswordValidation;
        private bool _OverridePasswordEnable;
        private bool _IgnoreNotSupported;
        private bool _OverrideLabelType;
        private CustomValidator _PasswordValidator = new CustomValidator();
        private bool _AlwaysShowControlHintLabel;
        private bool _RenderLabelHintBelow;
        private Unit _LabelColumnWidthPixels = (Unit)250;
        private bool _Indent;
        private bool _TurnOffEnableDisable;
        private bool _ErrorOnLabel;
        private bool _PrinterEditCheckEnabled;
        private bool _Required;
        private int _IndentCount = 1;
        private string _ChkEnabledClientScript = "";
        private ConfigSetResult _ConfigSetError;
        public CustomValidator _CustomValidator = new CustomValidator();
        private bool _Disabled;
        private DependChildCtrlsTestValueAction _ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.DisableIfControlTestValue;
        private List<Control> _DependChildCtrls = new List<Control>();
        private string _ControlTestValue = "0";
        private List<string> _ControlTestValues = new List<string>();
        private Dictionary<string, List<StringBuilder>> _DependChildCtrlsShowHideList;
        private string _DependChildCtrlsShowHideTestValues = "";
        private CharacterSetValidationType _characterSetValidation;
        private bool _isDefaultYes;
        public CustomControlTypeEnum CustomControlType;
        private string _LabelOnControl = "";
        private bool _IsReadOnly;
        private bool _IsIpAddress;
        private VerticalAlign _ControlAlign = VerticalAlign.Bottom;

        public CWWDropDownList CWWDropDownList
        {
            get
            {
                return this._DdValue;
            }
            set
            {
                this._DdValue = value;
            }
        }

        public YesNoDropDownList YesNoDropDownList
        {
            get
            {
                return this._YesNoDropDownList;
            }
            set
            {
                this._YesNoDropDownList = value;
            }
        }

        public bool IgnoreEmptyValue
        {
            get
            {
                return this._IgnoreEmptyValue;
            }
            set
            {
                this._IgnoreEmptyValue = value;
            }
        }

        public CWWTextBox TxtValue
        {
            get
            {
                return this._TxtValue;
            }
            set
            {
                this._TxtValue = value;
            }
        }

        public string LabelOnControl
        {
            get
            {
                return this._LabelOnControl;
            }
            set
            {
                this._LabelOnControl = value;
            }
        }

        public bool PrinterEditCheckEnabled
        {
            get
            {
                return this._PrinterEditCheckEnabled;
            }
            set
            {
                this._PrinterEditCheckEnabled = value;
                // Turning the edit check off hides the checkbox. Turning it back on does not show
                // it again.
                if (!value)
                {
                    this._ChkEnabled.Attributes.Add("Style", "display:none");
                }
            }
        }
        public string ClientScriptOnChange { get; set; }

        public string ClientScriptOnClick { get; set; }

        public string PasswordValidationMessage
        {
            get
            {
                return this._PasswordValidator.Text;
            }
        }

        public String ControlCustomText { get; set; }

        /// <summary>
        /// An empty test value is ignored. A repeated test value replaces the earlier show and hide
        /// lists. Child rows are included in DeviceEdit only when they are editable, and always in
        /// ConfigSetEdit. A unit row also includes its unit list.
        /// </summary>
        public void SetDependChildCtrlsShowHide(string testValue, List<Control> showCtrlList, List<Control> hideCtrlList)
        {
            if (testValue.Length > 0)
            {
                StringBuilder showCtrlIds = new StringBuilder();
                foreach (Control show in showCtrlList)
                {
                    if (show is ConfigSetItemCtrl)
                    {
                        if ((!((ConfigSetItemCtrl)show).IsReadOnly && this._Mode == ModeType.DeviceEdit) || this._Mode == ModeType.ConfigSetEdit)
                        {
                            showCtrlIds.Append(show.ClientID + ",");
                            if(((ConfigSetItemCtrl)show)._ControlType==ControlType.UnitOfMeasure)
                            {
                                showCtrlIds.Append(((ConfigSetItemCtrl)show)._UomDropDownList.ClientID + ",");
                            }  
                        }
                    }
                    else
                    {
                        showCtrlIds.Append(show.ClientID + ",");
                    }
                }
                StringBuilder hideCtrlIds = new StringBuilder();
                foreach (Control hide in hideCtrlList)
                {
                    if (hide is ConfigSetItemCtrl)
                    {
                        if ((!((ConfigSetItemCtrl)hide).IsReadOnly && this._Mode == ModeType.DeviceEdit) || this._Mode == ModeType.ConfigSetEdit)
                        {
                            hideCtrlIds.Append(hide.ClientID + ",");
                            if (((ConfigSetItemCtrl)hide)._ControlType == ControlType.UnitOfMeasure)
                            {
                                hideCtrlIds.Append(((ConfigSetItemCtrl)hide)._UomDropDownList.ClientID + ",");
                            }
                        }
                    }
                    else
                    {
                        hideCtrlIds.Append(hide.ClientID + ",");
                    }
                }
                List<StringBuilder> idList = new List<StringBuilder>();
                idList.Add(showCtrlIds);
                idList.Add(hideCtrlIds);
                if (this._DependChildCtrlsShowHideList == null)
                {
                    this._DependChildCtrlsShowHideList = new Dictionary<string, List<StringBuilder>>();
                }
                this._DependChildCtrlsShowHideList[testValue] = idList;
            }
        }

        /// <summary>
        /// Returns a script to a dependent configset control's show and hide lists
        /// </summary>
        /// <param name="ctrl">
        /// The control that the dependent control is registered and the dependency selection control that has dependent configset controls
        /// </param>
        /// <returns>
        /// A script that can be registered and run based on whether or not the control has dependent configset controls
        /// </returns>
        private string GetDependChildCtrlsShowHideRenderScript(Control ctrl)
        {
            string script = "";
            string strCtrlIDs = "";
            // Each test value adds its show list and hide list as two quoted, comma-terminated ID
            // strings. For example, values "1" and "2" produce the test list "1,2," followed by
            // four ID strings.
            if (_DependChildCtrlsShowHideList.Count > 0)
            {
                if (ctrl is CWWDropDownList)
                {
                    script = "RenderChildControlStateShownHiddenIfTestValues({0},\"";
                    List<StringBuilder> showHideLists = new List<StringBuilder>();
                    foreach (KeyValuePair<String, List<StringBuilder>> item in _DependChildCtrlsShowHideList)
                    {
                        // This field is appended to and never reset, so a second call within one
                        // request repeats the earlier test values.
                        this._DependChildCtrlsShowHideTestValues += item.Key + ",";
                        strCtrlIDs += "\", \"" + item.Value[0];
                        strCtrlIDs += "\", \"" + item.Value[1];
                    }
                    strCtrlIDs += "\");";
                    script += this._DependChildCtrlsShowHideTestValues;
                    script += strCtrlIDs;
                }
            }
            return script;
        }

        /// <summary>
        /// Returns a script to a dependent control's child control depending on whether or not is should be disabled and based on the
        ///     ControlTestValue and ControlTestValueAction properties
        /// </summary>
        /// <param name="ctrl">
        /// The control that the dependent control is registered and the dependency selection control that has dependent configset controls
        /// </param>
        /// <returns>
        /// A script that can be registered and run based on whether or not the control is supported and has a ControlTestValueAction
        ///     other then that as its default
        /// </returns>
        private string GetDependChildControlsEnableDisableRenderScript(Control ctrl)
        {
            string script = "";
            string strCtrlIDs = "";
            List<string> parentHierarchy = new List<string> { };
            // Child rows are updated on the server to match the current selection. Their IDs are
            // also collected so the client script does the same after a change. Only
            // ConfigSetItemCtrl children are handled here.
            foreach (Control child in _DependChildCtrls)
            {
                if (child is ConfigSetItemCtrl)
                {
                    if ((((ConfigSetItemCtrl)child).IsEnabled && !((ConfigSetItemCtrl)child).IsReadOnly && this._Mode == ModeType.DeviceEdit) || this._Mode == ModeType.ConfigSetEdit)
                    {
                        strCtrlIDs += child.ClientID + ",";
                        if (((ConfigSetItemCtrl)child)._ControlType == ControlType.UnitOfMeasure)
                        {
                            strCtrlIDs += ((ConfigSetItemCtrl)child)._UomDropDownList.ClientID + ",";
                        }
                        switch (this._ControlTestValueAction)
                        {
                            case DependChildCtrlsTestValueAction.DisableIfControlTestValue:
                                if (((CWWDropDownList)ctrl).SelectedValue == this._ControlTestValue)
                                {
                                    ((ConfigSetItemCtrl)child).Disabled = true;
                                }
                                break;
                            case DependChildCtrlsTestValueAction.DisableIfNotControlTestValue:
                                if (((CWWDropDownList)ctrl).SelectedValue != this._ControlTestValue)
                                {
                                    ((ConfigSetItemCtrl)child).Disabled = true;
                                }
                                break;
                            case DependChildCtrlsTestValueAction.HideIfNotControlTestValue:
                                if (((CWWDropDownList)ctrl).SelectedValue != this._ControlTestValue)
                                {
                                    ((ConfigSetItemCtrl)child).DisplayStyle = "none";
                                }
                                else
                                {
                                    ((ConfigSetItemCtrl)child).DisplayStyle = "inline";
                                }
                                break;
                            case DependChildCtrlsTestValueAction.EnableDisableAndSetValueToParentControl:
                                // This branch casts the drop-down's naming container to
                                // ConfigSetItemCtrl. A Preset parent enables children only for the
                                // Custom preset. A ServicePathWay parent enables them only for the
                                // keep-any-job redirect, and only while the parent itself is
                                // enabled.
                                if (((ConfigSetItemCtrl)ctrl.NamingContainer).CustomControlType == CustomControlTypeEnum.Preset)
                                {
                                    if (((CWWDropDownList)ctrl).SelectedValue != ((int)PresetType.Custom).ToString())
                                    {
                                        ((ConfigSetItemCtrl)child).Disabled = true;
                                    }
                                    else
                                    {
                                        ((ConfigSetItemCtrl)child).Disabled = false;
                                    }
                                }
                                else if (((ConfigSetItemCtrl)ctrl.NamingContainer).CustomControlType == CustomControlTypeEnum.ServicePathWay)
                                {
                                    if (!((ConfigSetItemCtrl)ctrl.NamingContainer).Disabled)
                                    {
                                        if (((CWWDropDownList)ctrl).SelectedValue == ((int)ServicePathwayRedirect.PrintHoldKeepAnyJob).ToString())
                                        {
                                            ((ConfigSetItemCtrl)child).Disabled = false;
                                        }
                                        else
                                        {
                                            ((ConfigSetItemCtrl)child).Disabled = true;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    if (((ConfigSetItemCtrl)child).DependChildCtrls.Count > 0)
                    {
                        parentHierarchy.Add(child.ClientID);
                    }
                }
            }
            // No script is produced when no child qualified. The test value is inserted unquoted
            // into the script text.
            if (!String.IsNullOrEmpty(strCtrlIDs))
            {
                switch (this._ControlTestValueAction)
                {
                    case DependChildCtrlsTestValueAction.DisableIfControlTestValue:
                        script = "RenderChildControlStateDisabledIfTestValue({0}," + this._ControlTestValue + ",\" " + strCtrlIDs + "\");";
                        break;
                    case DependChildCtrlsTestValueAction.DisableIfNotControlTestValue:
                        script = "RenderChildControlStateDisabledIfNotTestValue({0}," + this._ControlTestValue + ",\" " + strCtrlIDs + "\");";
                        break;
                    case DependChildCtrlsTestValueAction.HideIfNotControlTestValue:
                        script = "RenderChildControlStateHiddenIfNotTestValue({0}," + this._ControlTestValue + ",\" " + strCtrlIDs + "\");";
                        break;
                    case DependChildCtrlsTestValueAction.EnableDisableAndSetValueToParentControl:
                        script = "RenderChildControlStateDisabledAndChangeValueToParent({0},\" " + ctrl.NamingContainer.ClientID + "\", \" " + strCtrlIDs + "\");";
                        break;
                    case DependChildCtrlsTestValueAction.EnableDisableAndSetValueToParentControlForEncryption:
                        script = "RenderChildControlStateDisabledAndChangeValueToParentForEncryption({0},\" " + ctrl.NamingContainer.ClientID + "\", \" " + strCtrlIDs + "\");";
                        break;
                }
            }
            return script;
        }
        public CheckBox CheckEnabledControl
        {
            get
            {
                return this._ChkEnabled;
            }
        }
        public bool CheckBoxChecked
        {
            get
            {
                return this._ChkEnabled.Checked;
            }
            set
            {
                this._ChkEnabled.Checked = value;
            }
        }
        public bool DisableCheckBox
        {
            get
            {
                return this._ChkEnabled.Enabled;
            }
            set
            {
                // Assigning true disables the checkbox. The getter returns Enabled, so it reads
                // true when the checkbox is still usable.
                if (value)
                {
                    this._ChkEnabled.Enabled = false;
                }
                this._ChkEnabled.Enabled = !value;
            }
        }
        public bool RenderLabelHintBelow
        {
            get
            {
                return this._RenderLabelHintBelow;
            }
            set
            {
                this._RenderLabelHintBelow = value;
            }
        }
        public Unit LabelColumnWidthPixels
        {
            get
            {
                return this._LabelColumnWidthPixels;
            }
            set
            {
                this._LabelColumnWidthPixels = value;
            }
        }
        public bool OverrideLabelType
        {
            get
            {
                return _OverrideLabelType;
            }
            set
            {
                _OverrideLabelType = value;
            }
        }
        /// <summary>
        /// Reads true only if the style was set by this setter, with the trailing semicolon. Hiding
        /// also forces the box checked. Assigning false changes nothing.
        /// </summary>
        public bool HideCheckBox
        {
            get
            {
                return
                    (this._ChkEnabled.Attributes["Style"] == "display:none;");
            }
            set
            {
                if (value)
                {
                    this._ChkEnabled.Checked = true;
                    this._ChkEnabled.Attributes.Add("Style", "display:none;");
                }
            }
        }
        public bool Disabled
        {
            get { return _Disabled; }
            set
            {

                // The disabled flag is mirrored into a hidden field. Render resets that field to
                // "false" before output.
                _HidIsDisabled.Value = value.ToString();

                _Disabled = value;
            }
        }
        public bool IgnoreNotSupported
        {
            get
            {
                return this._IgnoreNotSupported;
            }
            set
            {
                this._IgnoreNotSupported = value;
            }
        }
        public string ChkEnabledClientScript
        {
            get
            {
                return _ChkEnabledClientScript;
            }
            set
            {
                _ChkEnabledClientScript = value;
            }
        }
        public bool TurnOffEnableDisable
        {
            get
            {
                return this._TurnOffEnableDisable;
            }
            set
            {
                this._TurnOffEnableDisable = value;
            }
        }
        public bool IsSupported
        {
            get
            {
                return this._IsSupported;
            }
            set
            {
                this._IsSupported = value;
            }
        }
        public ShowDisplayType DisplayType
        {
            get
            {
                return this._DisplayType;
            }
            set
            {
                this._DisplayType = value;
            }
        }
        public ControlType ControlType
        {
            get
            {
                return this._ControlType;
            }
            set
            {
                // Choosing NumericTextBox switches the text box to numeric input. Switching away
                // does not undo this.
                this._ControlType = value;
                if (this._ControlType == ControlType.NumericTextBox)
                    this._TxtValue.TextType = EnumTextType.Numeric;
            }
        }
        public YesNoType YesNoType
        {
            get
            {
                return _YesNoType;
            }
            set
            {
                _YesNoDropDownList.RenderType = value;
                this._YesNoType = value;
            }
        }
        public string CheckEnabledClientID
        {
            get
            {
                return this._ChkEnabled.ClientID;
            }
        }
        public string ControlID
        {
            get
            {
                switch (this._ControlType)
                {

                    case ControlType.UnitOfMeasure:
                    case ControlType.TextBox:
                    case ControlType.NumericTextBox:
                    case ControlType.Password:
                        return this._TxtValue.ClientID;
                    case ControlType.DropDownList:
                        return this._DdValue.ClientID;
                    case ControlType.YesNoDropDownList:
                        return this._YesNoDropDownList.ClientID;
                    default:
                        return this.ClientID;
                }

            }
        }
        public string VerifyPasswordControlID
        {
            get
            {
                if (this._ControlType == ControlType.Password)
                    return this._TxtPassVerifyValue.ClientID;
                return "";
            }
        }
        public CWWTextBox VerifyPasswordControl
        {
            get
            {
                if (this._ControlType == ControlType.Password)
                    return this._TxtPassVerifyValue;
                return null;
            }
        }
        public bool IgnorePasswordValidation
        {
            get
            {
                return this._IgnorePasswordValidation;
            }
            set
            {
                this._IgnorePasswordValidation = value;
            }
        }
        public bool OverridePasswordEnable
        {
            get
            {
                return this._OverridePasswordEnable;
            }
            set
            {
                _OverridePasswordEnable = value;
            }
        }
        /// <summary>
        /// Width, height and maximum length are routed by the current ControlType, so ControlType
        /// must be set first.
        /// </summary>
        public Unit ControlWidth
        {
            set
            {
                switch (this._ControlType)
                {

                    case ControlType.UnitOfMeasure:
                    case ControlType.TextBox:
                    case ControlType.NumericTextBox:
                        this._TxtValue.Width = value;
                        break;
                    case ControlType.DropDownList:
                        this._DdValue.Width = value;
                        break;
                    case ControlType.YesNoDropDownList:
                        this._YesNoDropDownList.Width = value;
                        break;
                    case ControlType.Password:
                        this._TxtPassVerifyValue.Width = value;
                        this._TxtValue.Width = value;
                        break;
                }
                this._ControlWidth = value;
            }
        }
        public Unit ControlHeight
        {
            set
            {
                switch (this._ControlType)
                {

                    case ControlType.UnitOfMeasure:
                    case ControlType.TextBox:
                    case ControlType.NumericTextBox:
                        this._TxtValue.Height = value;
                        break;
                    case ControlType.DropDownList:
                        this._DdValue.Height = value;
                        break;
                    case ControlType.YesNoDropDownList:
                        this._YesNoDropDownList.Height = value;
                        break;
                }
            }
        }
        public int ControlMaxLength
        {
            set
            {
                switch (this._ControlType)
                {
                    case ControlType.UnitOfMeasure:
                    case ControlType.TextBox:
                    case ControlType.NumericTextBox:
                        this._TxtValue.MaxLength = value;
                        break;
                    case ControlType.Password:
                        this._TxtValue.MaxLength = value;
                        this._TxtPassVerifyValue.MaxLength = value;
                        break;
                }

                this._ControlMaxLength = value;
            }
        }
        public string ControlHint
        {
            set
            {
                this._ControlHintLabel.Text = value;
            }
        }
        public bool AlwaysShowControlHintLabel
        {
            get { return _AlwaysShowControlHintLabel; }
            set { _AlwaysShowControlHintLabel = value; }
        }

        public TextBoxMode ControlTextBoxMode
        {
            set
            {
                if (this._ControlType == ControlType.TextBox)
                    this._TxtValue.TextMode = value;
            }
        }
        public bool IsEnabled
        {
            get
            {
                // When the checkbox is shown, or for password and edit-check rows, the checkbox
                // decides. Otherwise the hidden supported flag decides, with empty meaning false.
                if (this._ChkEnabled.Visible || _ControlType == ControlType.Password || _PrinterEditCheckEnabled)
                    return this._ChkEnabled.Checked;
                return this._HidIsSupported.Value.Length > 0 && bool.Parse(this._HidIsSupported.Value);
            }
            set
            {
                // Assigning the value sets both the hidden flag and the checkbox, so both branches
                // of the getter agree.
                this._HidIsSupported.Value = value.ToString();
                this._ChkEnabled.Checked = value;
            }
        }
        public String LabelText
        {
            get
            {
                return this._StyledLabel.Text;
            }
            set
            {
                this._StyledLabel.Text = value;
            }
        }
        public LabelType LabelType
        {
            get
            {
                return this._StyledLabel.Type;
            }
            set
            {
                _StyledLabel.Type = value;
            }
        }
        public NumericMode TextBoxNumericMode
        {
            set
            {
                if (this._ControlType == ControlType.NumericTextBox)
                    this._TxtValue.NumericMode = value;
            }
        }
        public long MaxValue
        {
            get
            {
                return this._TxtValue.MaxValue;
            }
            set
            {
                this._TxtValue.MaxValue = value;
            }
        }
        public long MinValue
        {
            get
            {
                return this._TxtValue.MinValue;
            }
            set
            {
                this._TxtValue.MinValue = value;
            }
        }
        public Unit TextBoxWidth
        {
            get
            {
                return this._TxtValue.Width;
            }
            set
            {
                this._TxtValue.Width = value;
            }
        }

        public string CustomMessageWalkUpJobAccounting { get; set; }

        /// <summary>
        /// Resolution order: first the disabled flag, then a value posted or assigned through the
        /// hidden field, then the live control. The string "-1" means "no usable value" for the
        /// list and numeric types.
        /// </summary>
        public String Value
        {
            get
            {
                // An empty disabled flag means the row was not rendered this request. Render
                // always writes "false" into it, so a posted row never reaches this branch.
                if (this._HidIsDisabled.Value.Length == 0)
                {
                    if (this._HidValue.Value.Length > 0)
                    {
                        if (this._ControlType == ControlType.Password)
                        {
                            if (this.IsEnabled)
                                return this._TxtValue.Text.Trim();
                            return "";
                        }
                        else
                        {
                            return this._HidValue.Value;
                        }
                    }

                    switch (this._ControlType)
                    {
                        case ControlType.Password:
                            if (this.IsEnabled)
                                return this._TxtValue.Text.Trim();
                            return "";
                        case ControlType.TextBox:
                            // Text is cut to the current maximum length, which defaults to 250 or
                            // is 40 for passwords. For example, 260 characters become the first
                            // 250 before trimming.
                            if (_TxtValue.Text.Length > _ControlMaxLength)
                                _TxtValue.Text = _TxtValue.Text.Substring(0, _ControlMaxLength);

                            return _TxtValue.Text.Trim();
                        case ControlType.DropDownList:
                        case ControlType.YesNoDropDownList:
                        case ControlType.UnitOfMeasure:
                        case ControlType.NumericTextBox:
                        case ControlType.CustomControl:
                            return "-1";
                    }
                }
                switch (this._ControlType)
                {
                    case ControlType.Password:
                        if (this.IsEnabled)
                            return this._TxtValue.Text.Trim();
                        return "";
                    case ControlType.TextBox:
                        return this._TxtValue.Text.Trim();
                    case ControlType.UnitOfMeasure:
                    case ControlType.NumericTextBox:
                        // The culture's number format is cloned so the decimal separator can be
                        // forced to "." without changing the shared culture. For example, "12.5"
                        // parses even under a comma-decimal culture.
                        System.Globalization.NumberFormatInfo verifyNum = (System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
                        verifyNum.NumberDecimalSeparator = ".";
                        System.Globalization.NumberStyles numStyle = System.Globalization.NumberStyles.Number;
                        decimal numOut = -1;
                        int intOut = -1;
                        // Decimal mode requires a decimal parse and integer mode requires an int
                        // parse. For example, "12.5" returns "-1" in integer mode, and "abc"
                        // returns "-1" in either mode.
                        if (this._TxtValue.Text.Length == 0 || _TxtValue.Text == this.getString("SDE_NOT_SUPPORTED_BY") || (!decimal.TryParse(this._TxtValue.Text, numStyle, verifyNum, out numOut) && (this._TxtValue.NumericMode == NumericMode.Decimal)))
                            return "-1";
                        if (this._TxtValue.Text.Length == 0 || _TxtValue.Text == this.getString("SDE_NOT_SUPPORTED_BY") || (!int.TryParse(this._TxtValue.Text, numStyle, verifyNum, out intOut) && (this._TxtValue.NumericMode != NumericMode.Decimal)))
                            return "-1";
                        return this._TxtValue.Text;
                    case ControlType.DropDownList:
                        // "-1" is also returned when the list shows the not-supported text, has no
                        // items, or has no selection.
                        if (this._DdValue.TextValue == this.getString("SDE_NOT_SUPPORTED_BY") || this._DdValue.Items.Count == 0 || (this._DdValue.SelectedValue == ""))
                            return "-1";
                        // Outside ConfigSetEdit, an unchecked row reports no value even when an
                        // item is selected.
                        if (this.ModeType != ModeType.ConfigSetEdit && !this.IsEnabled)
                            return "-1";
                        return _DdValue.SelectedValue.Trim();
                    case ControlType.YesNoDropDownList:
                        if (this._YesNoDropDownList.TextValue == this.getString("SDE_NOT_SUPPORTED_BY"))
                            return "-1";
                        if (this.ModeType != ModeType.ConfigSetEdit && !this.IsEnabled)
                            return "-1";
                        return this._YesNoDropDownList.SelectedValue.Trim();
                    case ControlType.CustomControl:
                        if (this._HidValue != null)
                        {
                            return this._HidValue.Value;
                        }
                        break;
                }
                return "";
            }
            set
            {
                // The assigned value is stored escaped in the hidden field, so a later read of
                // Value through that field returns the escaped form.
                if (value != null)
                    this._HidValue.Value = SecurityCommon.Escape(value.ToString());

                // Outside ConfigSetEdit, an unchecked box means the device does not support the
                // setting. The input turns into read-only "not supported" text instead of holding
                // the value. CheckBoxChecked or IsEnabled must therefore be set before Value.
                if (!this._ChkEnabled.Checked && this._Mode != ModeType.ConfigSetEdit)
                {
                    switch (this._ControlType)
                    {
                        case ControlType.UnitOfMeasure:
                        case ControlType.TextBox:
                        case ControlType.NumericTextBox:
                            this._TxtValue.IsDisplayMode = true;
                            this._IsReadOnly = true;
                            this._UomDropDownList.Visible = false;
                            this._TxtValue.Text = this.getString("SDE_NOT_SUPPORTED_BY");

                            break;
                        case ControlType.YesNoDropDownList:
                            this._YesNoDropDownList.IsDisplayMode = true;
                            this._IsReadOnly = true;
                            this._YesNoDropDownList.TextValue = this.getString("SDE_NOT_SUPPORTED_BY");
                            break;
                        case ControlType.DropDownList:
                            this._DdValue.IsDisplayMode = true;
                            this._IsReadOnly = true;
                            this._DdValue.TextValue = string.IsNullOrEmpty(CustomMessageWalkUpJobAccounting) ? this.getString("SDE_NOT_SUPPORTED_BY") : CustomMessageWalkUpJobAccounting;
                            break;
                        case ControlType.Password:
                            this._ChkEnabled.Visible = false;
                            this._TxtValue.IsDisplayMode = true;
                            this._IsReadOnly = true;
                            this._VerifyPassLabel.Visible = false;
                            this._TxtPassVerifyValue.Visible = false;
                            this._TxtValue.Text = this.getString("SDE_NOT_SUPPORTED_BY");
                            break;
                        case ControlType.CustomControl:
                            // Every child of the custom placeholder must be a WebControl, or this
                            // cast throws.
                            foreach (object obj in (this._ConrolPlaceHolder.Controls))
                            {
                                WebControl webControl = (WebControl)(Control)obj;
                                webControl.Attributes.Add("Style", "display:none;");
                            }
                            //the not supported literal text will be  added back. before this, not supported is by default.
                            _ConrolPlaceHolder.Controls.Add(new LiteralControl(this.getString("SDE_NOT_SUPPORTED_BY")));
                            break;
                    }
                    if (!_AlwaysShowControlHintLabel)
                        this._ControlHintLabel.Visible = false;
                }
                else
                {
                    switch (this._ControlType)
                    {
                        case ControlType.UnitOfMeasure:
                        case ControlType.TextBox:
                        case ControlType.NumericTextBox:
                            this._TxtValue.Text = value != null ? SecurityCommon.Escape(value) : value;
                            break;
                        case ControlType.DropDownList:
                            this._DdValue.SelectedValue = value;
                            // A read-only list shows text rather than a selection, so the raw
                            // value is also copied into its display text.
                            if (_IsReadOnly)
                                this._DdValue.TextValue = value;
                            break;
                        case ControlType.YesNoDropDownList:
                            this._YesNoDropDownList.SelectedValue = value;
                            if (_IsReadOnly)
                                this._YesNoDropDownList.TextValue = value;
                            break;
                        case ControlType.Password:
                            // The real password is never echoed into the page. The boxes show a
                            // fixed mask, and the value is carried in the "CW" attribute in
                            // encrypted form. A value that is already encrypted is passed through
                            // unchanged.
                            this._PassPlaceHolderValue = value;
                            this._TxtValue.Text = value != null ? SecurityCommon.Escape(value) : value;
                            if (value != null && value.Length > 0)
                            {
                                this._TxtValue.Attributes.Add("Value", "********");
                                this._TxtPassVerifyValue.Attributes.Add("Value", "********");
                                this._TxtValue.Attributes.Add("CW", (Common.IsEncrypted(value) ? value : Common.Encrypt(value)));
                                this._TxtPassVerifyValue.Attributes.Add("CW", (Common.IsEncrypted(value) ? value : Common.Encrypt(value)));
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        public String PasswordValue
        {
            get
            {
                // When a value was posted or assigned, typed password text takes priority. If
                // nothing was typed, the hidden value is returned.
                if (this._HidIsDisabled.Value.Length == 0 && this._HidValue.Value.Length > 0)
                    if (_ControlType == ControlType.Password && !string.IsNullOrEmpty(this._TxtValue.Text.Trim()))
                        return this._TxtValue.Text.Trim();
                    else
                        return this._HidValue.Value;
                else if (this._ControlType == ControlType.Password)
                    return this._TxtValue.Text.Trim();
                if (this._ControlType == ControlType.Password)
                    return this._TxtValue.Text.Trim();
                return "";
            }
        }
        public bool BoolValue
        {
            get
            {
                // True only for yes/no rows that are either checked or in DeviceEdit, and whose
                // list currently says yes.
                return
                   (((this._ControlType == ControlType.YesNoDropDownList && this._ChkEnabled.Checked) ||
                   (this._ControlType == ControlType.YesNoDropDownList && this._Mode == ModeType.DeviceEdit)) && this._YesNoDropDownList.BoolValue);
            }
            set
            {
                if (this._ControlType == ControlType.YesNoDropDownList)
                {
                    // Same not-supported rule as the Value setter. An unchecked row outside
                    // ConfigSetEdit shows ControlCustomText if one is set, otherwise the standard
                    // not-supported text.
                    if (!this._ChkEnabled.Checked && this._Mode != ModeType.ConfigSetEdit)
                    {
                        this._YesNoDropDownList.IsDisplayMode = true;
                        this._IsReadOnly = true;
                        this._YesNoDropDownList.TextValue = string.IsNullOrWhiteSpace(this.ControlCustomText) ? this.getString("SDE_NOT_SUPPORTED_BY") : ControlCustomText;
                    }
                    else
                    {
                        this._HidValue.Value = value.ToString();
                        this._YesNoDropDownList.BoolValue = value;
                    }
                }
            }
        }
        public int UOM
        {
            get
            {
                // An empty selection maps to -1. Any other non-numeric value makes int.Parse
                // throw.
                if (this._UomDropDownList.SelectedValue == "")
                    return -1;
                return int.Parse(this._UomDropDownList.SelectedValue);
            }
            set
            {
                this._UomDropDownList.SelectedValue = value.ToString();
            }
        }
        public CWWDropDownList DdValue
        {
            get
            {
                return _DdValue;
            }
            set
            {
                _DdValue = value;
            }
        }
        public UomDropDownList DdUOM
        {
            get
            {
                return this._UomDropDownList;
            }
            set
            {
                this._UomDropDownList = value;
            }
        }
        public ModeType Mode
        {
            get
            {
                return this._Mode;
            }
            set
            {
                // Assigning Mode reapplies checkbox visibility and display modes right away, so it
                // should follow ControlType and PrinterEditCheckEnabled.
                this._Mode = value;
                this.SetControls();
            }
        }
        public bool ErrorOnLabel
        {
            set
            {
                this._ErrorOnLabel = value;
            }
        }
        public bool ShowError
        {
            get
            {
                return this._ShowError;
            }
            set
            {
                this._ShowError = value;
            }
        }
        public bool Indent
        {
            get
            {
                return this._Indent;
            }
            set
            {
                this._Indent = value;
            }
        }
        public int IndentCount
        {
            set
            {
                this._IndentCount = value;
            }
        }
        public String DisplayStyle
        {
            get
            {
                return this._DisplayStyle;
            }
            set
            {
                this._DisplayStyle = value;
            }
        }
        public Layout ControlLayout
        {
            get
            {
                return this._ControlLayout;
            }
            set
            {
                this._ControlLayout = value;
            }
        }
        public bool Required
        {
            get
            {
                return _Required;
            }
            set
            {
                _Required = value;
            }
        }
        public List<Control> DependChildCtrls
        {
            get
            {
                return this._DependChildCtrls;
            }
            set
            {
                this._DependChildCtrls = value;
            }
        }

        public String ControlTestValue
        {
            get
            {
                return this._ControlTestValue;
            }
            set
            {
                this._ControlTestValue = value;
            }
        }
        public List<string> ControlTestValues
        {
            get
            {
                return this._ControlTestValues;
            }
            set
            {
                this._ControlTestValues = value;
            }
        }

        public DependChildCtrlsTestValueAction ControlTestValueAction
        {
            get
            {
                return this._ControlTestValueAction;
            }
            set
            {
                this._ControlTestValueAction = value;
            }
        }
        /// <summary>
        /// Assigning puts all three inputs into or out of display mode. The unit list is not
        /// affected.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this._IsReadOnly;
            }
            set
            {
                this._TxtValue.IsDisplayMode = value;
                this._DdValue.IsDisplayMode = value;
                this._YesNoDropDownList.IsDisplayMode = value;
                this._IsReadOnly = value;
            }
        }
        private bool _RenderError = true;
        public bool RenderError
        {
            get
            {
                return this._RenderError;
            }
            set
            {
                this._RenderError = value;
            }
        }
        public CharacterSetValidationType CharacterSetValidation
        {
            get { return _characterSetValidation; }
            set { _characterSetValidation = value; }
        }
        public VerticalAlign ControlAlign
        {
            get { return this._ControlAlign; }
            set { this._ControlAlign = value; }
        }

        public Boolean IsDefaultYes
        {
            get { return this._isDefaultYes; }
            set { this._isDefaultYes = value; }
        }

        private String GetAdminAccessLink()
        {
            // The tab is looked up four parent levels up, so this control must sit at that exact
            // nesting depth. Otherwise Parent returns null and this line throws. If the tab is
            // missing, the plain text is used without a link.
            Control cmp = Parent.Parent.Parent.Parent.NamingContainer.FindControl("AdminAccessTabNav");
            StringBuilder script = new StringBuilder();
            string adminAccess = "";
            script.Append("<Span style=\"text-decoration:underline;cursor:pointer;\" onclick=\"javascript:{0}\">" + this.getString("SDE_ADMIN_ACCESS") + "</Span>");
            if (cmp != null)
            {
                if (cmp is TabNav_Tab)
                {
                    adminAccess = string.Format(script.ToString(), ((TabNav_Tab)cmp).JavaScript_doClick());
                }
                if (cmp is TabNav_SubTab)
                {
                    adminAccess = string.Format(script.ToString(), ((TabNav_SubTab)cmp).JavaScript_doClick());
                }
            }
            else
            {
                adminAccess = ("&nbsp" + this.getString("SDE_ADMIN_ACCESS") + "&nbsp");
            }
            return adminAccess;
        }
        public String GetDisabledServicesLink()
        {
            Control cmp = Parent.Parent.Parent.Parent.NamingContainer.FindControl("DisableServiceTab");
            StringBuilder script = new StringBuilder();
            string disabledServices = "";
            // The localized string itself is used as the format pattern, so any {0} in it receives
            // the tab's click script.
            script.Append(this.getString("SDE_DISABLE_SERVICES"));
            if (cmp != null)
            {
                if (cmp is TabNav_Tab)
                {
                    disabledServices = string.Format(script.ToString(), ((TabNav_Tab)cmp).JavaScript_doClick());
                }
                if (cmp is TabNav_SubTab)
                {
                    disabledServices = string.Format(script.ToString(), ((TabNav_SubTab)cmp).JavaScript_doClick());
                }
            }
            else
            {
                disabledServices = ("&nbsp" + this.getString("SDE_DISABLE_SERVICES") + "&nbsp");
            }
            return disabledServices;
        }
        /// <summary>
        /// Only reports errors on postback. A non-null result replaces the stored error. A null
        /// result falls back to the current ShowError flag. Returns true when the stored result is
        /// not Success.
        /// </summary>
        public bool CheckForError(ConfigSetResult error)
        {
            if (this.Page.IsPostBack)
            {
                if (error != null)
                {
                    _ConfigSetError = error;
                    if (this._ConfigSetError.ConfigurationResult != ConfigurationResult.Success)
                    {
                        // The validator handler is called directly with the device property as its
                        // value, so the required, range and config-error rules run against this
                        // result.
                        ServerValidateEventArgs args = new ServerValidateEventArgs(this._ConfigSetError.DeviceProperty.ToString(), !(this._ConfigSetError.ConfigurationResult == ConfigurationResult.Success));
                        _CustomValidator_ServerValidate(this, args);
                        _CustomValidator.CssClass = "bodyError";
                        string customMessage = "";
                        string errorString = TaskResults.GetSNMPErrorString(this._ConfigSetError.SnmpResponse);
                        string customsoapMessage = "";
                        // The SNMP error lookup may return several keys joined by "|". Each key is
                        // translated and formatted with the raw SNMP response as {0}, then
                        // appended with a leading space.
                        string[] errorArray = errorString.Split('|');
                        foreach (string str in errorArray)
                        {
                            customMessage += " " + string.Format(getString(str), this._ConfigSetError.SnmpResponse.ToString());
                        }
                        if (error.CommunicationResponse == CommunicationResponse.CWWConfigSetCannotCommunicateWithDeviceMessage)
                        {
                            // SOAP fault details are added only for the cannot-communicate
                            // response. Each value in the exception's Data collection is treated
                            // as a string key.
                            if ((error.Exception != null && error.Exception.GetType() == typeof(System.Web.Services.Protocols.SoapException)))
                            {
                                foreach (object description in error.Exception.Data.Values)
                                {
                                    customsoapMessage += " " + getString(description.ToString());
                                }
                            }
                        }
                        this._CustomValidator.Text = SecurityCommon.Escape(getString(TaskResults.GetResponseStatusLangString(this._ConfigSetError.CommunicationResponse)) + ((customMessage.Trim().Length > 0 || customsoapMessage.Trim().Length > 0) ? ": " : "") + customMessage + customsoapMessage);
                        // A partial success replaces the detailed text with a single generic
                        // message. The placeholder substitutions below then have nothing to match.
                        if (error.CommunicationResponse == CommunicationResponse.CWWConfigSetSomeFunctionsSuccessful)
                        {
                            this._CustomValidator.Text = this.getString("SDE_FAILED_SOME_ERRORS");
                        }
                        if (error.CommunicationResponse == CommunicationResponse.CWWConfigSetInvalidLocalUIAccessConfig)
                        {
                            if (this.ModeType == ModeType.DeviceEdit)
                            {
                                // In DeviceEdit, the %adminAccess% placeholder becomes a link that
                                // clicks the admin access tab. In other modes it becomes plain
                                // tab-name text.
                                this._CustomValidator.Text = SecurityCommon.Escape(this._CustomValidator.Text.Replace("%adminAccess%", String.Format("{0}", GetAdminAccessLink())));
                            }
                            else
                            {
                                this._CustomValidator.Text = SecurityCommon.Escape(this._CustomValidator.Text.Replace("%adminAccess%", String.Format("{0}", getString("SDE_ADMIN_ACCESS_TAB"))));
                            }
                        }
                        else if (error.CommunicationResponse == CommunicationResponse.CWWConfigSetServiceNotRegistered)
                        {
                            if (this.ModeType == ModeType.DeviceEdit)
                            {
                                this._CustomValidator.Text = getString("SDE_SERVICE_NOT_REGISTERED");
                            }
                        }
                        else if (error.CommunicationResponse == CommunicationResponse.CWWConfigSetCannotChangeServicesMessage)
                        {
                            if (this.ModeType == ModeType.DeviceEdit)
                            {
                                this._CustomValidator.Text = getString("SDE_SERVICE_CANNOT_BE10");
                            }
                        }
                        else if (error.CommunicationResponse == CommunicationResponse.CWWConfigSetCannotEnablePinIpp)
                        {
                            if (this.ModeType == ModeType.DeviceEdit)
                            {
                                // The %DisabledServices% placeholder follows the same pattern,
                                // either a clickable tab link or the plain tab name.
                                this._CustomValidator.Text = SecurityCommon.Escape(this._CustomValidator.Text.Replace("%DisabledServices%", String.Format("{0}", GetDisabledServicesLink())));
                            }
                            else
                            {
                                this._CustomValidator.Text = SecurityCommon.Escape(this._CustomValidator.Text.Replace("%DisabledServices%", String.Format("{0}", getString("SDE_DISABLED_SERVICES_TAB"))));
                            }
                        }
                    }
                    return (this._ConfigSetError.ConfigurationResult != ConfigurationResult.Success);
                }
                else
                {
                    return this.ShowError;
                }
            }
            return false;
        }
        /// <summary>
        /// Outside ConfigSetEdit, the enable checkbox is hidden except for password rows and rows
        /// with PrinterEditCheckEnabled. DeviceProperties and read-only rows put every input into
        /// display mode.
        /// </summary>
        private void SetControls()
        {
            if (this._Mode != ModeType.ConfigSetEdit && _ControlType != ControlType.Password && !_PrinterEditCheckEnabled)
                this._ChkEnabled.Visible = false;
            if (this._Mode == ModeType.DeviceProperties || _IsReadOnly)
            {
                this._DdValue.IsDisplayMode = true;
                this._TxtValue.IsDisplayMode = true;
                this._YesNoDropDownList.IsDisplayMode = true;
                this._UomDropDownList.IsDisplayMode = true;
            }
        }
        /// <summary>
        /// This is a little bit overloaded in that we want to add objects to the DropDownList, but we also create it in this class.
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="isSelected">the item starts selected</param>
        public void AddItem(ListItem listItem, bool HtmlEncode = true, bool isSelected = false)
        {
            ListItem item = new ListItem();
            item.Selected = isSelected;
            if (HtmlEncode)
            {
                item.Value = SecurityCommon.HttpUtilityHtmlEncode(listItem.Value);
                item.Text = SecurityCommon.HttpUtilityHtmlEncode(listItem.Text);
            }
            else
            {
                item.Value = listItem.Value;
                item.Text = listItem.Text;
            }
            switch (this._ControlType)
            {

                case ControlType.DropDownList:
                    this._DdValue.Items.Add(item);
                    break;
                case ControlType.YesNoDropDownList:
                    this._YesNoDropDownList.Items.Add(item);
                    break;
                default:
                    throw new Exception("Only able to add listItem to ControlType is DropDownList.");
            }
        }
        public void AddCtrlToLabel(Control ctrl)
        {
            this._LabelPlaceHolder.Controls.Add(ctrl);
        }
        public void AddControlAttrib(String key, String value)
        {
            switch (this._ControlType)
            {
                case ControlType.UnitOfMeasure:
                case ControlType.TextBox:
                case ControlType.NumericTextBox:
                    this._TxtValue.Attributes.Add(key, value);
                    break;
                case ControlType.DropDownList:
                    this._DdValue.Attributes.Add(key, value);
                    break;
                case ControlType.YesNoDropDownList:
                    this._YesNoDropDownList.Attributes.Add(key, value);
                    break;
                case ControlType.Password:
                    this._TxtValue.Attributes.Add(key, value);
                    this._TxtPassVerifyValue.Attributes.Add(key, value);
                    break;
            }
        }


        /// <summary>
        /// This is a little bit overloaded in that we want to add objects to the Control Place Holder, but we also create it in this class.
        /// </summary> 
        public void AddCtrlToCustomControl(Control ctrl)
        {
            _ConrolPlaceHolder.Controls.Add(ctrl);
        }

        public void ClearCustomControl()
        {
            _ConrolPlaceHolder.Controls.Clear();
        }


        protected override void OnInit(System.EventArgs e)
        {
            // Children get IDs derived from this control's ID, so the ID must be set before Init.
            // The drop-down and yes/no list share one suffix, which works only because at most one
            // of them is added.
            AllowSession = false;
            base.OnInit(e);
            //Disable viewstate so it doesn't get out of sync with DB, plus it makes the pages larger
            this.EnableViewState = false;
            //This is needed for conditions where the ControlItem controls are added programmatically

            this._Mode = this.ModeType;
            this._ErrorImage.ImageUrl = "~/images/error.gif";
            this._TxtValue.MaxLength = _ControlMaxLength;
            this._ChkEnabled.ID = this.ID + "_chkEnabled";
            this._StyledLabel.ID = this.ID + "_styleLabel";
            this._ControlHintLabel.ID = this.ID + "_controlHintLabel";
            this._ControlHintLabel.Type = LabelType.Help;
            this._DdValue.ID = this.ID + "_DdValue";
            this._YesNoDropDownList.ID = this.ID + "_DdValue";
            this._UomDropDownList.ID = this.ID + "_UomValue";
            this._LabelPlaceHolder.ID = this.ID + "_LabelPH";
            this._ConrolPlaceHolder.ID = this.ID + "_ControlPH";
            this._ErrorImage.ID = this.ID + "_ErrorImage";
            this._HidIsSupported.ID = this.ID + "_HidEnabled";
            this._HidValue.ID = this.ID + "_HidValue";
            this._HidIsDisabled.ID = this.ID + "_HidDisabled";
            this._TxtPassVerifyValue.ID = this.ID + "_VerPass";
            _LblOnControl.ID = "_LblOnCtrl";

            // Set up the mode
            this.SetControls();
            this.Controls.Add(this._ChkEnabled);
            this.Controls.Add(this._StyledLabel);
            this.Controls.Add(this._LabelPlaceHolder);
            this.Controls.Add(this._ConrolPlaceHolder);
            this.Controls.Add(this._HidIsSupported);
            this.Controls.Add(this._HidValue);
            this.Controls.Add(this._HidIsDisabled);
            this.Controls.Add(this._LblOnControl);

            // ControlType must be final before Init, because only the children for the chosen type
            // are added to the tree and wired to validators.
            switch (this._ControlType)
            {
                case ControlType.TextBox:
                    if (_characterSetValidation != CharacterSetValidationType.None)
                        _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CharacterSetValidator_ServerValidate);
                    _CustomValidator.ServerValidate += new ServerValidateEventHandler(SpecialCharValidator_ServerValidate);
                    this.Controls.Add(this._TxtValue);
                    break;
                case ControlType.NumericTextBox:
                    this.Controls.Add(this._TxtValue);
                    break;
                case ControlType.UnitOfMeasure:
                    this._TxtValue.TextType = EnumTextType.Numeric;
                    this._TxtValue.NumericMode = NumericMode.Decimal;
                    this.Controls.Add(this._TxtValue);
                    this.Controls.Add(this._UomDropDownList);
                    break;
                case ControlType.DropDownList:
                    this.Controls.Add(this._DdValue);
                    break;
                case ControlType.YesNoDropDownList:
                    this._YesNoDropDownList.LangID = this.LangID;
                    this.Controls.Add(this._YesNoDropDownList);
                    break;
                case ControlType.Password:
                    // 250 is the default length. If nobody changed it, password rows drop to 40.
                    // An explicit ControlMaxLength of exactly 250 is also replaced with 40.
                    if (_ControlMaxLength == 250)
                        _ControlMaxLength = 40;
                    this._TxtValue.MaxLength = _ControlMaxLength;
                    this._TxtPassVerifyValue.MaxLength = _ControlMaxLength;
                    // So we need to create the control here to prevent viewstate from destroying the verify password value.

                    //make sure id of verification label is unique from the controlLabel
                    this._VerifyPassLabel = new StyledLabel();
                    this._VerifyPassLabel.ID = this.ID + "_VerifyPassLabel";
                    this._VerifyPassLabel.Text = this.getString("SDE_VERIFY_PASSWORD");
                    this._VerifyPassLabel.Type = LabelType.TextField;
                    this._TxtValue.TextMode = TextBoxMode.Password;
                    this._TxtPassVerifyValue.TextMode = TextBoxMode.Password;
                    this.Controls.Add(this._TxtValue);
                    this.Controls.Add(this._TxtPassVerifyValue);
                    this.Controls.Add(this._VerifyPassLabel);
                    // IgnorePasswordValidation must be set before Init to keep the handler from
                    // being attached. The handler also checks the flag again itself.
                    if (!this._IgnorePasswordValidation)
                    {
                        this._PasswordValidator.ServerValidate += new ServerValidateEventHandler(this._PasswordValidator_ServerValidate);

                    }
                    this.Controls.Add(this._PasswordValidator);
                    this._PasswordValidator.CssClass = "bodyError";
                    this._PasswordValidator.ForeColor = Color.FromArgb(156, 0, 0);
                    break;
            }
            this._CustomValidator.CssClass = "bodyError";
            this._CustomValidator.ForeColor = Color.FromArgb(156, 0, 0);
            this._CustomValidator.ServerValidate += new ServerValidateEventHandler(this._CustomValidator_ServerValidate);
            // Validation runs only on the server. Messages appear after a postback and render only
            // when RenderError is true.
            this._CustomValidator.EnableClientScript = false;
            this.Controls.Add(this._CustomValidator);
            if (this._ControlHintLabel.Text.Length > 0)
            {
                this.Controls.Add(this._ControlHintLabel);
            }
            // Visibility depends on the display type and the mode. For example, DeviceReadOnly
            // rows appear only in DeviceProperties.
            switch (this._DisplayType)
            {
                case ShowDisplayType.Configset:
                    this.Visible = (this._Mode == ModeType.ConfigSetEdit);
                    break;
                case ShowDisplayType.Device:
                    this.Visible = (this._Mode == ModeType.DeviceEdit || this._Mode == ModeType.DeviceProperties);
                    break;
                case ShowDisplayType.DeviceEdit:
                    this.Visible = (this._Mode == ModeType.DeviceEdit);
                    break;
                case ShowDisplayType.DeviceReadOnly:
                    this.Visible = (this._Mode == ModeType.DeviceProperties);
                    break;
                case ShowDisplayType.All:
                    this.Visible = true;
                    break;
            }

            // dispose unused resources
            if (this.ControlType != ControlType.DropDownList)
            {
                this._DdValue.Dispose();
            }
            if (this.ControlType != ControlType.YesNoDropDownList)
            {
                this._YesNoDropDownList.Dispose();
            }
            if (this.ControlType != ControlType.TextBox || this.ControlType != ControlType.NumericTextBox || this.ControlType != ControlType.Password)
            {
                this._TxtValue.Dispose();
            }
            if (this.ControlType != ControlType.Password)
            {
                this._TxtValue.Dispose();
                this._TxtPassVerifyValue.Dispose();
            }
        }

        /// <summary>
        /// Shared server check for all types. Runs only for visible rows. Covers required text,
        /// asset-number characters, numeric range, and any stored device error.
        /// </summary>
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (this.Visible)
            {
                if (this._Required)
                {
                    // Whitespace-only text counts as missing for a required row.
                    if (this._TxtValue.Text.Length == 0 || string.IsNullOrWhiteSpace(this._TxtValue.Text) || string.IsNullOrEmpty(this._TxtValue.Text))
                    {
                        args.IsValid = false;
                        this._CustomValidator.CssClass = "bodyError";
                        this._CustomValidator.Text = getString("SDE_REQUIRED");
                        this._ShowError = true;
                    }
                }
                if (this.ControlType == ControlType.TextBox)
                {
                    if (this._TxtValue.Text != "")
                    {
                        // This character rule applies only to the row whose checkbox client ID
                        // matches one of these, with or without the master-page prefix.
                        if (this.CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_PrinterInfoCtrl1__TxtCustomerAssetNumber__TxtCustomerAssetNumber_chkEnabled"
                            || this.CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_PrinterInfoCtrl1__TxtCustomerAssetNumber__TxtCustomerAssetNumber_chkEnabled")
                        {
                            char[] customerAssetSpecialCharacter = "~`!@#$%^&*()_-+=|\\}]{[:;\'?/>.<,?/".ToCharArray();

                            if (this._TxtValue.Text.IndexOfAny(customerAssetSpecialCharacter) != -1)
                            {
                                args.IsValid = false;
                                this._CustomValidator.CssClass = "bodyError";
                                this._CustomValidator.Text = getString("SDE_FIELD_MAY_CONTAIN");
                                this._CustomValidator.IsValid = false;
                                this._ShowError = true;
                            }
                        }
                    }

                    if (this._TxtValue.Text != "")
                    {
                        if (this.CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_PrinterInfoCtrl1__TxtObrefenAssetNumber__TxtObrefenAssetNumber_chkEnabled" ||
                            this.CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_PrinterInfoCtrl1__TxtObrefenAssetNumber__TxtObrefenAssetNumber_chkEnabled")
                        {
                            char[] obrefenAssetSpecialCharacter = "~`!@#$%^&*()_-+=|\\}]{[:;\'?/>.<,?/".ToCharArray();

                            if (this._TxtValue.Text.IndexOfAny(obrefenAssetSpecialCharacter) != -1)
                            {
                                args.IsValid = false;
                                this._CustomValidator.CssClass = "bodyError";
                                this._CustomValidator.Text = getString("SDE_FIELD_MAY_CONTAIN");
                                this._CustomValidator.IsValid = false;
                                this._ShowError = true;
                            }
                        }
                    }
                }
                if (this._ControlType == ControlType.NumericTextBox || this._ControlType == ControlType.UnitOfMeasure)
                {
                    if (this.IsEnabled)
                    {
                        // "-1" from Value means empty or unparsable. DeviceEdit instead falls
                        // through to the range check, where a failed parse also flags an error.
                        if (this.Value == "-1" && this._Mode != ModeType.DeviceEdit)
                            this._ShowError = true;
                        else
                        {
                            System.Globalization.NumberFormatInfo verifyNum = (System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
                            verifyNum.NumberDecimalSeparator = ".";
                            decimal numOut = -1;
                            bool tmpValue = decimal.TryParse(this.Value, System.Globalization.NumberStyles.Number, verifyNum, out numOut);
                            // The range comes from the text box's MinValue and MaxValue. For
                            // example, with a range of 1–100, the value 150 fails and so does "x".
                            this._ShowError = (numOut > Convert.ToDecimal(this._TxtValue.MaxValue) || numOut < Convert.ToDecimal(this._TxtValue.MinValue) || !tmpValue);
                        }
                        if (this._ShowError)
                        {
                            this._CustomValidator.Text = getString("SDE_VALUE_OUT_RANGE") + " (" + SecurityCommon.Escape(this._TxtValue.MinValue.ToString()) + "-" + SecurityCommon.Escape(this._TxtValue.MaxValue.ToString()) + ")";
                            this._CustomValidator.IsValid = false;
                            args.IsValid = false;
                        }
                        // With IgnoreEmptyValue set, an empty box clears any range error raised
                        // above.
                        if (this._IgnoreEmptyValue && this._TxtValue.Text.Length == 0)
                        {
                            this._CustomValidator.IsValid = true;
                            args.IsValid = true;
                            this._ShowError = false;
                        }
                    }
                }
                if (this._ConfigSetError != null && this._ConfigSetError.ConfigurationResult != ConfigurationResult.Success)
                {
                    this._ShowError = !(this._ConfigSetError.ConfigurationResult == ConfigurationResult.Success);
                    this._CustomValidator.Text = getString("need to set this");
                    this._CustomValidator.IsValid = false;
                    args.IsValid = false;
                }
            }
        }

        public bool IsIpAddress
        {
            get { return this._IsIpAddress; }
            set { this._IsIpAddress = value; }
        }


        /// <summary>
        /// The branches are tried in order and the first match reports. Length rules are keyed to
        /// specific checkbox client IDs: new admin needs at least 4 characters, SNMP codewords need
        /// 8–63, and current-admin and SNMP codewords cannot be empty. Then the two boxes must
        /// match, the length must fit, and the new admin password must not match a previous one.
        /// </summary>
        private void _PasswordValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (!this._IgnorePasswordValidation)
            {
                int count = 0;
                if (this._ChkEnabled.Checked && !this.IgnoreEmptyValue && this._TxtValue.Text.Trim().Length < 4
                    && (CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtNewAdminPassword__TxtNewAdminPassword_chkEnabled"
                        || CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtNewAdminPassword__TxtNewAdminPassword_chkEnabled"))
                {
                    args.IsValid = false;
                    this._TxtValue.CssClass = "ErrorTextBox";
                    this._TxtPassVerifyValue.CssClass = "ErrorTextBox";
                    this._ShowError = true;
                    this._PasswordValidator.CssClass = "bodyError";
                    this._PasswordValidator.Text = this.getString("SDE_PASSWORD_LENGTH_MUST");
                }
                else if (this._ChkEnabled.Checked && !this.IgnoreEmptyValue && string.IsNullOrEmpty(this._TxtValue.Text.Trim())
                    && (CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtCurrentAdminPassword__TxtCurrentAdminPassword_chkEnabled"
                        || CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtCurrentAdminPassword__TxtCurrentAdminPassword_chkEnabled"
                        || CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__TxtAuthCodeword__TxtAuthCodeword_chkEnabled"
                        || CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__TxtPrivacyCodeword__TxtPrivacyCodeword_chkEnabled"))
                {
                    args.IsValid = false;
                    this._TxtValue.CssClass = "ErrorTextBox";
                    this._TxtPassVerifyValue.CssClass = "ErrorTextBox";
                    this._ShowError = true;
                    this._PasswordValidator.CssClass = "bodyError";
                    this._PasswordValidator.Text = this.getString("SDE_PASSWORD_CANNOT_BE3");
                }
                else if (this._ChkEnabled.Checked && !this.IgnoreEmptyValue && (this._TxtValue.Text.Trim().Length < 8 || this._TxtValue.Text.Trim().Length > 63)
                    && (CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__TxtAuthCodeword__TxtAuthCodeword_chkEnabled"
                        || CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_SNMPAccessCtrl1__TxtPrivacyCodeword__TxtPrivacyCodeword_chkEnabled"))
                {
                    args.IsValid = false;
                    this._TxtValue.CssClass = "ErrorTextBox";
                    this._TxtPassVerifyValue.CssClass = "ErrorTextBox";
                    this._ShowError = true;
                    this._PasswordValidator.CssClass = "bodyError";
                    this._PasswordValidator.Text = this.getString("SDE_PASSWORD_LENGTH_MUST3");
                }
                else if (this._ChkEnabled.Checked && this._TxtValue.Text != this._TxtPassVerifyValue.Text)
                {
                    if (CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtCurrentAdminCodeword__TxtCurrentAdminCodeword_chkEnabled"
                            || CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtNewAdminPassword__TxtNewAdminPassword_chkEnabled"
                            || CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_IPNetworkCtrl1_WirelessCtrl1__txtWPAWPA2PersonalPassCode__txtWPAWPA2PersonalPassCode_chkEnabled"
                            || CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_McAfeeEmbeddedID__txtCodeword__txtCodeword_chkEnabled")
                    {
                        _IsPasswordVerify = false;
                    }
                    args.IsValid = false;
                    this._TxtValue.CssClass = "ErrorTextBox";
                    this._TxtPassVerifyValue.CssClass = "ErrorTextBox";
                    this._PasswordValidator.CssClass = "bodyError";
                    this._ShowError = true;
                    this._PasswordValidator.Text = this.getString("SDE_PASSWORDS_MUST_MATCH");
                }
                else if (this._ChkEnabled.Checked && this._TxtValue.Text.Length > this._ControlMaxLength)
                {
                    args.IsValid = false;
                    this._TxtValue.CssClass = "ErrorTextBox";
                    this._TxtPassVerifyValue.CssClass = "ErrorTextBox";
                    this._ShowError = true;
                    this._PasswordValidator.CssClass = "bodyError";
                    this._PasswordValidator.Text = this.getString("SDE_VALUE_TOO_BIG");
                }
                else if (this._ChkEnabled.Checked
                    && (CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtNewAdminPassword__TxtNewAdminPassword_chkEnabled"
                        || CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtNewAdminPassword__TxtNewAdminPassword_chkEnabled")
                    && Common.CheckPreviousPasswords(ref count, this.PrinterID, this._TxtValue.Text.Trim()))
                {
                    args.IsValid = false;
                    this._TxtValue.CssClass = "ErrorTextBox";
                    this._TxtPassVerifyValue.CssClass = "ErrorTextBox";
                    this._ShowError = true;
                    this._PasswordValidator.CssClass = "bodyError";
                    this._PasswordValidator.Text = this.getString("SDE_PASSWORD_PROVIDED_SAME3").Replace("%1", count.ToString());
                }
                else
                {
                    // An unchecked row whose checkbox is visible drops any typed text, so nothing
                    // is sent.
                    if (!this._ChkEnabled.Checked && !this.HideCheckBox)
                    {
                        this._TxtValue.Text = "";
                    }
                    this._TxtValue.CssClass = "";
                    this._TxtPassVerifyValue.CssClass = "";
                    args.IsValid = true;
                }
                // _IsPasswordVerify belongs to this row and starts afresh with each request. The
                // mismatch check below reads that value.
                if (this._ChkEnabled.Checked && this._TxtValue.Text == this._TxtPassVerifyValue.Text && this._TxtValue.Text != "" && this._TxtValue.Text != "********")
                    this._IsPasswordVerify = true;
                if (!this._IsPasswordVerify)
                {
                    if (CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtCurrentAdminCodeword__TxtCurrentAdminCodeword_chkEnabled"
                        || CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_AdminAccessCtrl1__TxtNewAdminPassword__TxtNewAdminPassword_chkEnabled"
                        || CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_IPNetworkCtrl1_WirelessCtrl1__txtWPAWPA2PersonalPassCode__txtWPAWPA2PersonalPassCode_chkEnabled"
                        || CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_McAfeeEmbeddedID__txtCodeword__txtCodeword_chkEnabled")
                    {
                        args.IsValid = false;
                        this._TxtValue.CssClass = "ErrorTextBox";
                        this._TxtPassVerifyValue.CssClass = "ErrorTextBox";
                        this._PasswordValidator.CssClass = "bodyError";
                        this._ShowError = true;
                        this._PasswordValidator.Text = this.getString("SDE_PASSWORDS_MUST_MATCH");
                    }
                }
            }
        }

        private void SpecialCharValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (this._TxtValue.Text != "")
            {
                if (this.CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_PrinterInfoCtrl1__TxtCustomerAssetNumber__TxtCustomerAssetNumber_chkEnabled"
                   || this.CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_PrinterInfoCtrl1__TxtCustomerAssetNumber__TxtCustomerAssetNumber_chkEnabled")
                {
                    // The asset-number rule rejects these characters, including quotes, dashes and
                    // underscores. It returns after the first failure so only one message is set.
                    char[] obrefenAssetSpecialCharacter = "\\/:*?\"<>|\'-_=+".ToCharArray();

                    if (this._TxtValue.Text.IndexOfAny(obrefenAssetSpecialCharacter) != -1)
                    {
                        args.IsValid = false;
                        this._CustomValidator.CssClass = "bodyError";
                        this._CustomValidator.Text = getString("SDE_FIELD_MAY_CONTAIN");
                        this._ShowError = true;
                        return;
                    }
                }
            }

            if (this._TxtValue.Text != "")
            {
                if (this.CheckEnabledClientID == "MasterPage_mFr_ConfigSetTabCtrl1_DTabs_PrinterInfoCtrl1__TxtObrefenAssetNumber__TxtObrefenAssetNumber_chkEnabled" ||
                    this.CheckEnabledClientID == "ConfigSetTabCtrl1_DTabs_PrinterInfoCtrl1__TxtObrefenAssetNumber__TxtObrefenAssetNumber_chkEnabled")
                {
                    char[] obrefenAssetSpecialCharacter = "\\/:*?\"<>|\'-_=+".ToCharArray();

                    if (this._TxtValue.Text.IndexOfAny(obrefenAssetSpecialCharacter) != -1)
                    {
                        args.IsValid = false;
                        this._CustomValidator.CssClass = "bodyError";
                        this._CustomValidator.Text = getString("SDE_FIELD_MAY_CONTAIN");
                        this._ShowError = true;
                        return;
                    }
                }
            }
        }
        private void _CharacterSetValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (!this.Visible)
                return;

            if (string.IsNullOrEmpty(this._TxtValue.Text))
                return;
            // Matches any character outside 7-bit ASCII. It is used only for Ascii mode, while
            // Latin1 mode allows code points up to U+00FF.
            Regex regex = new Regex(@"[^\x00-\x7F]", RegexOptions.IgnoreCase);
            switch (this._characterSetValidation)
            {
                case CharacterSetValidationType.Latin1:
                    foreach (char cLatin1 in this._TxtValue.Text.ToCharArray())
                    {
                        if (cLatin1.CompareTo('\u00FF') > 0)
                        {
                            args.IsValid = false;
                            this._CustomValidator.CssClass = "bodyError";
                            this._CustomValidator.Text = getString("SDE_FIELD_CONTAINS_CHARACTERS");
                            this._ShowError = true;
                            break;
                        }
                    }
                    break;
                case CharacterSetValidationType.Ascii:
                    if (regex.Matches(this._TxtValue.Text).Count > 0)
                    {
                        args.IsValid = false;
                        this._CustomValidator.CssClass = "bodyError";
                        this._CustomValidator.Text = getString("SDE_FIELD_CONTAINS_CHARACTERS1");
                        this._ShowError = true;
                    }
                    break;

            }
        }
        protected override void OnPreRender(EventArgs e)
        {
            // Must do this here because not until now is Mode correct
            if (_ControlType == ControlType.DropDownList)
            {
                this.SetStringTranslation(this.DdValue.Items);
            }
            // A row counts as enabled for rendering in DeviceEdit when the edit checkbox is either
            // unused or checked, always in DeviceProperties, and in ConfigSetEdit only when the
            // checkbox is checked. The next line adds that ConfigSetEdit case.
            bool enabled = this._Mode == ModeType.DeviceEdit && (!this._PrinterEditCheckEnabled || this._ChkEnabled.Checked) || this._Mode == ModeType.DeviceProperties;
            enabled = (this._ChkEnabled.Checked && this._Mode == ModeType.ConfigSetEdit) || enabled;
            // Collects the client script attached to the enable checkbox's onclick. Each fragment
            // refers to a variable named "checked", so the whole string only works inside a
            // handler where that variable exists.
            StringBuilder cb = new StringBuilder();
            if (!this._TurnOffEnableDisable)
            {
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl is StyledLabel)
                    {
                        if ((ctrl.ID == "_LblOnCtrl" && this._LabelOnControl.Length > 0) || ctrl.ID != "_LblOnCtrl")
                        {
                            // The on-control label is skipped when LabelOnControl is empty,
                            // because an empty label would otherwise be toggled and greyed for
                            // nothing.
                            cb.Append("if(!checked) { Label.Set('" + ctrl.ClientID + "','disable'); } else { Label.Set('" + ctrl.ClientID + "','enable');  } \n");
                            ((StyledLabel)ctrl).Enabled = enabled;
                        }
                    }
                    if (ctrl is CWWTextBox || ctrl is CWWDropDownList || ctrl is YesNoDropDownList)
                    {
                        // This emits a bare client ID as a script variable. It relies on the
                        // browser exposing elements by ID as globals.
                        cb.Append(ctrl.ClientID + ".disabled = !checked;\n ");
                        if (ctrl is CWWTextBox)
                        {
                            ((CWWTextBox)ctrl).Enabled = enabled;
                        }
                        if (ctrl is CWWDropDownList)
                        {
                            ((CWWDropDownList)ctrl).Enabled = enabled;
                        }
                        if (ctrl is YesNoDropDownList)
                        {
                            // A disabled yes/no box is forced to its default: "1" when
                            // IsDefaultYes is set, otherwise "0". This happens both on the server
                            // and in the checkbox script, so a value posted while disabled is
                            // replaced.
                            string tmpString = this.IsDefaultYes ? "1" : "0";
                            ((YesNoDropDownList)ctrl).Enabled = enabled;
                            if (!enabled)
                            {
                                this._YesNoDropDownList.SelectedValue = tmpString;
                            }
                            cb.Append("if(!checked) {" + ctrl.ClientID + ".value = " + tmpString + "; if(document.getElementById('" + this._ErrorImage.ClientID + "') != null) {document.getElementById('" + this._ErrorImage.ClientID + "').style.display = 'none'};}");

                        }
                        if (this._Mode != ModeType.DeviceProperties)
                        {
                            // Dependency scripts are built only while at least one of the two
                            // drop-downs is editable. Display-mode lists render no select element
                            // for the scripts to act on.
                            if (!this._YesNoDropDownList.IsDisplayMode || !this._DdValue.IsDisplayMode)
                            {
                                String Script = "";
                                if (ctrl is CWWDropDownList)
                                {
                                    // The enable/disable dependency list wins over the show/hide
                                    // map when both are set. Only one script is generated per
                                    // drop-down.
                                    if (this._DependChildCtrls.Count > 0)
                                    {
                                        Script = this.GetDependChildControlsEnableDisableRenderScript(ctrl);
                                    }
                                    else if (this._DependChildCtrlsShowHideList != null)
                                    {
                                        Script = this.GetDependChildCtrlsShowHideRenderScript(ctrl);
                                    }
                                    if (Script.Length > 0)
                                    {
                                        String onChange = "";
                                        // The dependency script is placed before any OnChange
                                        // handler that is already set, so both run and the
                                        // dependency runs first.
                                        if (((CWWDropDownList)ctrl).Attributes["OnChange"] != null)
                                        {
                                            onChange = ((CWWDropDownList)ctrl).Attributes["OnChange"].ToString();
                                        }
                                        // The script's {0} placeholder is filled twice. Here it is
                                        // filled with a getElementById lookup so the child state
                                        // is applied once when the checkbox is clicked. Below it
                                        // is filled with "this" for the drop-down's own change
                                        // event.
                                        cb.Append(String.Format(Script, "document.getElementById('" + ctrl.ClientID + "')"));
                                        ((CWWDropDownList)ctrl).Attributes.Add("OnChange", String.Format(Script, "this") + onChange);
                                        this.ClientScriptOnChange = String.Format(Script, "this") + onChange;
                                    }
                                }
                            }
                        }
                    }
                    // Panels with children, such as the custom control placeholder, are disabled
                    // as a unit. When the row is off, a startup script also disables every child
                    // inside the panel.
                    if (ctrl is Control &&
                        ctrl is Panel &&
                        ctrl.HasControls())
                    {
                        cb.Append(ctrl.ClientID + ".disabled = !checked;\n ");
                        if (!enabled)
                        {
                            ((Panel)ctrl).Attributes.Add("disabled", "disabled");
                            this.RegisterChildDisableEnableScript((Panel)ctrl);

                        }
                        if (this.ControlType == ControlType.CustomControl)
                        {
                            cb.Append("SetChildControlsDisable('" + ctrl.ClientID + "', !checked);");
                        }
                    }
                }
                // Outside ConfigSetEdit, password rows are locked and unchecked unless
                // OverridePasswordEnable is set. This runs after the loop above so it overrides
                // whatever the loop set.
                if (this._ControlType == ControlType.Password && this._Mode != ModeType.ConfigSetEdit && !this._OverridePasswordEnable)
                {
                    this._StyledLabel.Enabled = false;
                    this._VerifyPassLabel.Enabled = false;
                    this._TxtValue.Enabled = false;
                    this._TxtPassVerifyValue.Enabled = false;
                    this._ChkEnabled.Checked = false;
                }
                if (this._Mode == ModeType.DeviceProperties && !this._OverrideLabelType)
                {
                    this._StyledLabel.Type = LabelType.TextFieldReadOnly;
                    if (this._VerifyPassLabel != null)
                        this._VerifyPassLabel.Type = LabelType.TextFieldReadOnly;
                }

            }
            if (_ChkEnabledClientScript.Length > 0)
            {
                cb.Append(_ChkEnabledClientScript);
            }
            if (this._ControlType == ControlType.NumericTextBox || this._ControlType == ControlType.UnitOfMeasure)
            {
                // Numeric rows use "-1" to mean "no value" (see Value). The sentinel is blanked
                // here so it is never shown to the user.
                if (this._TxtValue.Text == "-1" || this._TxtValue.Text == "-1.00")
                {
                    _TxtValue.Text = "";
                }
            }
            if (this._ControlType == ControlType.Password)
            {
                // With the checkbox hidden, the password row is treated as always enabled. The
                // labels are switched back on after the lock-down above.
                if (this.HideCheckBox)
                {
                    this._StyledLabel.Enabled = true;
                    this._VerifyPassLabel.Enabled = true;
                }
                cb.Append("PasswordCtrlValCheck(checked," + this._TxtValue.ClientID + "," + this._TxtPassVerifyValue.ClientID + ");");
                // The third argument is the partner box. Each box passes the other one, for
                // example the main box passes the verify box.
                this._TxtValue.Attributes.Add("onKeyPress", String.Format("return PasswordVerify_OnKeyPress(event, {0},{1},{2});",
                    this._TxtValue.ClientID, this._TxtPassVerifyValue.ClientID, this._TxtPassVerifyValue.ClientID));
                this._TxtPassVerifyValue.Attributes.Add("onKeyPress", String.Format("return PasswordVerify_OnKeyPress(event, {0},{1},{2});",
                    this._TxtValue.ClientID, this._TxtPassVerifyValue.ClientID, this._TxtValue.ClientID));
                this._TxtValue.Attributes.Add("autocomplete", "off");
            }
            // Password rows are never shown in DeviceProperties. Every other type keeps whatever
            // visibility it had.
            this.Visible = (!(this._ControlType == ControlType.Password) || !(this._Mode == ModeType.DeviceProperties));
            // No onclick handler is attached in DeviceProperties, because that mode is read-only.
            // ClientScriptOnClick is still published below for callers.
            if (this._Mode != ModeType.DeviceProperties && cb.Length > 0)
            {
                this._ChkEnabled.Attributes.Add("onclick", cb.ToString());
            }
            this.ClientScriptOnClick = cb.ToString();

            // The error image is always rendered but hidden unless a validator set _ShowError.
            // This keeps its ID available to client scripts.
            if (!this._ShowError)
            {
                this._ErrorImage.Attributes.Add("Style", "display:none;");
            }
            base.OnPreRender(e);
        }
        /// <summary>
        /// Outside ConfigSetEdit, an unsupported custom control is laid out horizontally so the
        /// not-supported text sits beside the label.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // if the control is a customControl, then it has not instance to check if the feautre is supported , so need to check in here.
            bool isSupport = true;
            if (this._Mode != ModeType.ConfigSetEdit)
            {
                if (this._ControlType == ControlType.CustomControl)
                {
                    if (this._HidIsSupported.Value.Length > 0)
                        isSupport = bool.Parse(this._HidIsSupported.Value);
                    if (isSupport == false && !this._IgnoreNotSupported)
                    {
                        this._ControlLayout = Layout.Horizontal;
                    }
                }
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");

            if (this._DisplayStyle != null)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Style, "Display:" + this._DisplayStyle + ";");
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
            // These attributes publish the child client IDs on the outer table so client script
            // can find the row's parts from its element.
            writer.AddAttribute("HidCheckBoxID", this._HidIsSupported.ClientID);
            writer.AddAttribute("HidValueID", this._HidValue.ClientID);
            writer.AddAttribute("CheckBoxID", this._ChkEnabled.ClientID);
            writer.AddAttribute("CustomControlType",((int) CustomControlType).ToString());


            if (_RenderError)
            {
                writer.AddAttribute("ErrorID", this._ErrorImage.ClientID);
            }
            writer.AddAttribute("ControlID", this.ControlID);
            writer.AddAttribute("LabelID", this._StyledLabel.ClientID);
            if (this._ControlType == ControlType.Password)
            {
                writer.AddAttribute("VerPassID", this._TxtPassVerifyValue.ClientID);
            }
            writer.AddAttribute("HideCheckBox", HideCheckBox ? "true" : "false");
            // A disabled row is marked on the table and its children are disabled at startup.
            // DeviceProperties rows are exempt.
            if (this._Disabled && this._Mode != ModeType.DeviceProperties)
            {
                writer.AddAttribute("disabled", "disabled");
                this.RegisterChildDisableEnableScript(this);
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, this._ControlAlign.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
            writer.AddAttribute(HtmlTextWriterAttribute.Width, this._LabelColumnWidthPixels.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, this._ControlAlign.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            this.RenderLabelTable(writer);
            writer.RenderEndTag();

            // assume layout is horizontal
            if (this._ControlLayout == Layout.Vertical)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Valign, this.ControlAlign.ToString());
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, this.ControlAlign.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            this.RenderControlTable(writer);
            if (this._ControlLayout == Layout.Vertical)
                writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            this._HidIsSupported.RenderControl(writer);
            this._HidValue.RenderControl(writer);
        }
        private void RenderLabelTable(HtmlTextWriter writer)
        {
            // Label Table
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "1");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "2");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, this.ControlAlign.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            
            if (this._Indent)
            {
                // The indent is 5 pixels per level. For example, an IndentCount of 3 gives a 15px
                // spacer cell.
                int indentWidth = 5 * this._IndentCount;
                writer.AddAttribute(HtmlTextWriterAttribute.Width, indentWidth.ToString() + "px");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.RenderEndTag();// end indent td
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
            writer.AddAttribute(HtmlTextWriterAttribute.Width, "1px");
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            // In ConfigSetEdit, a disabled row is always rendered unchecked.
            if (_Disabled && this._Mode == ModeType.ConfigSetEdit)
            {
                this._ChkEnabled.Checked = false;
            }
            // The disabled flag is always written as "false", so a posted row has a non-empty
            // flag. The Value getter relies on this.
            this._HidIsDisabled.Value = "false";
            this._HidIsDisabled.RenderControl(writer);
            this._ChkEnabled.RenderControl(writer);
            writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "Label");
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            // Required rows get an asterisk on the label.
            if (_Required)
                _StyledLabel.AppendAsterisk = _Required;
            this._StyledLabel.RenderControl(writer);
            if (this._ErrorOnLabel)
            {
                new LiteralControl("&nbsp;").RenderControl(writer);
                if (_RenderError)
                    this._ErrorImage.RenderControl(writer);
            }
            writer.RenderEndTag();// end Label Name
            if (!this._RenderLabelHintBelow)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                if (this._LabelPlaceHolder.HasControls())
                {
                    this._LabelPlaceHolder.RenderControl(writer);
                }
                writer.RenderEndTag(); // end Label Hint
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                if (this._Indent)
                {
                    int indentWidth = 5 * this._IndentCount;
                    writer.AddAttribute(HtmlTextWriterAttribute.Width, indentWidth.ToString() + "px");
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.RenderEndTag();// end indent td
                }

                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.Write("&nbsp;");
                writer.RenderEndTag();// end spacing td
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                if (this._LabelPlaceHolder.HasControls())
                {
                    this._LabelPlaceHolder.RenderControl(writer);
                }
                writer.RenderEndTag(); // end Label Hint
                writer.RenderEndTag(); // end hint row
            }
            writer.RenderEndTag(); // end label row
            if (this._ControlType == ControlType.Password)
            {
                // Need to render a verify password label
                writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "VerifyLabel");
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                if (this._Indent)
                {
                    int indentWidth = 5 * this._IndentCount;
                    writer.AddAttribute(HtmlTextWriterAttribute.Width, indentWidth.ToString() + "px");
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.RenderEndTag();// end indent td
                }
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
                writer.AddAttribute(HtmlTextWriterAttribute.Width, "1px");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.RenderEndTag();// end checkbox (blank)
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
                writer.AddAttribute(HtmlTextWriterAttribute.Valign, this.ControlAlign.ToString());
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                this._VerifyPassLabel.RenderControl(writer);
                writer.RenderEndTag();
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                if (this._LabelPlaceHolder.HasControls())
                {
                    this._LabelPlaceHolder.RenderControl(writer);
                }
                writer.RenderEndTag(); // end _LabelPlaceHolder
                writer.RenderEndTag(); // end Row
            }

            writer.RenderEndTag(); // end label table
        }
        private void RenderControlTable(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "Control");
            writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, this.ControlAlign.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);

            if (_ControlLayout == Layout.Vertical)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Width, "5px");
                writer.RenderBeginTag(HtmlTextWriterTag.Td); // spacing
                writer.RenderEndTag();
            }
            // Numbers are right-aligned only in DeviceProperties.
            if (this._ControlType == ControlType.NumericTextBox && this._Mode == ModeType.DeviceProperties)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Align, HorizontalAlign.Right.ToString());
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Align, HorizontalAlign.Left.ToString());
            }

            if (_LabelOnControl.Length > 0)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                StyledLabel stylabel = new StyledLabel();
                _LblOnControl.Text = getString(this._LabelOnControl);
                this._LblOnControl.RenderControl(writer);
                writer.RenderEndTag();
            }

            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            switch (this._ControlType)
            {
                case ControlType.DropDownList:
                    if (_Disabled)
                    {
                        _DdValue.Attributes.Add("disabled", "disabled");
                    }
                    this._DdValue.RenderControl(writer);
                    break;
                case ControlType.YesNoDropDownList:
                    if (_Disabled)
                    {
                        _YesNoDropDownList.Attributes.Add("disabled", "disabled");
                    }
                    this._YesNoDropDownList.RenderControl(writer);
                    break;
                case ControlType.UnitOfMeasure:
                    this._TxtValue.RenderControl(writer);
                    writer.Write("&nbsp;");
                    this._UomDropDownList.RenderControl(writer);
                    break;
                case ControlType.TextBox:
                case ControlType.NumericTextBox:
                case ControlType.Password:
                    if (_Disabled)
                    {
                        this._TxtValue.Attributes.Add("disabled", "disabled");
                    }
                    this._TxtValue.RenderControl(writer);
                    break;
                case ControlType.CustomControl:
                    // Outside ConfigSetEdit, an unchecked custom row whose hidden flag says
                    // "False" shows the not-supported text and hides the placeholder.
                    if (this._Mode != ModeType.ConfigSetEdit && _ControlType == ControlType.CustomControl)
                    {
                        bool isSupport = true;
                        // If this configset is False, then it should also be hidden
                        if (this._HidIsSupported.Value.Length > 0 && !_ChkEnabled.Checked)
                            isSupport = bool.Parse(this._HidIsSupported.Value);
                        if (isSupport == false && !this._IgnoreNotSupported)
                        {

                            StyledLabel label = new StyledLabel(getString("SDE_NOT_SUPPORTED_BY"));
                            label.Type = LabelType.TextField;

                            label.RenderControl(writer);
                            _ConrolPlaceHolder.Attributes.Add("Style", "display:none;");
                            if (this._PrinterEditCheckEnabled)
                            {
                                this._ChkEnabled.Attributes.Add("Style", "display:none;");
                            }
                        }
                    }
                    this._ConrolPlaceHolder.RenderControl(writer);
                    // The custom case closes its own cell and opens a new one, so the hint and
                    // error land in a separate cell.
                    writer.RenderEndTag(); // end td
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    break;
            }
            // The inline hint is not shown in DeviceProperties. When AlwaysShowControlHintLabel is
            // set, the hint is drawn in its own cell instead.
            if (this._ControlHintLabel.Text.Length > 0 &&
                this._Mode != ModeType.DeviceProperties &&
                !this._AlwaysShowControlHintLabel)
            {
                new LiteralControl("&nbsp;").RenderControl(writer);
                this._ControlHintLabel.RenderControl(writer);
            }
            if (this._AlwaysShowControlHintLabel)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                new LiteralControl("&nbsp;").RenderControl(writer);
                this._ControlHintLabel.RenderControl(writer);
                writer.RenderEndTag(); // end td
            }
            if (!this._ErrorOnLabel)
            {
                new LiteralControl("&nbsp;").RenderControl(writer);

                if (_RenderError)
                    this._ErrorImage.RenderControl(writer);
                new LiteralControl("&nbsp;").RenderControl(writer);
                // The validator message appears only after a postback, matching CheckForError.
                if (this.Page.IsPostBack && _RenderError)
                {
                    this._CustomValidator.RenderControl(writer);
                }
            }
            if (this._ControlType == ControlType.Password)
            {
                this._PasswordValidator.RenderControl(writer);
            }
            writer.RenderEndTag(); // end td
            writer.RenderEndTag(); // end Row

            if (this._ControlType == ControlType.Password)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                if (this._ControlLayout == Layout.Vertical)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Width, "5px");
                    writer.RenderBeginTag(HtmlTextWriterTag.Td); // spacing
                    writer.RenderEndTag();
                }

                writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                this._TxtPassVerifyValue.RenderControl(writer);
                writer.RenderEndTag(); // end td
                writer.RenderEndTag(); // end Row
            }
            writer.RenderEndTag(); // end label tabel
        }
        private void RegisterChildDisableEnableScript(Control ctrl)
        {
            // The key includes the control ID, so each panel registers its disable script only
            // once per page.
            ScriptManager.RegisterStartupScript(ctrl,
                                ctrl.GetType(),
                        "SetChildControlsDisable" + ctrl.ID,
                        "SetChildControlsDisable('" + ctrl.ClientID + "', true);",
                        true);
        }

        public enum CustomControlTypeEnum
        {
            Preset = 1,
            ServicePathWay = 2,
            LocalUIToolsAndCWIS = 3

        }

        public enum DependChildCtrlsTestValueAction
        {
            DisableIfControlTestValue = 0,
            DisableIfNotControlTestValue = 1,
            HideIfNotControlTestValue = 2,
            EnableDisableAndSetValueToParentControl = 3,
            EnableDisableAndSetValueToParentControlForEncryption = 4
        }
    }
}
