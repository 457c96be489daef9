using System;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI;
using static Obrefen.CWW.CWWLib.Utility;
using CustomColumn = Obrefen.CWW.Discovery.ConfigSet.CustomColumn;

namespace Obrefen.CWW
{
    using System.Web.UI.WebControls;

    /// <summary>
    ///     CustomPropsCtrl
    /// </summary>
    public class Devices_ConfigSets_Asset_CustomPropsCtrl : CWWConfigSetBaseCtrl
    {
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected StyledLabel _LblNoProps;
        protected System.Web.UI.WebControls.Table CustomPropsTabled;
        protected ConfigSetItemCtrl _TxtCustomProp1;
        protected ConfigSetItemCtrl _TxtCustomProp2;
        protected ConfigSetItemCtrl _TxtCustomProp3;
        protected ConfigSetItemCtrl _TxtCustomProp4;
        protected ConfigSetItemCtrl _TxtCustomProp5;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note;

        private readonly CustomValidator _CustomValidator = new CustomValidator();

        #region control
        /// <summary>
        /// Called when the control tree is being created.
        /// </summary>
        /// <param name="e">Event information</param>
        protected override void OnInit(EventArgs e)
        {
            // The handler is attached and the validator added in OnInit, before base.OnInit runs,
            // so the validator is in the tree before postback validation.
            _CustomValidator.ServerValidate += _CustomValidator_ServerValidate;
            Controls.Add(_CustomValidator);
            base.OnInit(e);
            // The footer notes depend on the editing mode. Other modes, such as configuration set
            // edit, get no notes.
            switch (ModeType)
            {
                case ModeType.Wizard:
                    // The "%s" placeholder in the localized text is replaced by a link to the
                    // custom fields configuration page.
                    BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note(getString("SDE_IF_ENABLE_FILTER").Replace("%s", "<a href=\"" + Page.ResolveUrl("~/Administration/Advanced/customFieldsConfig.aspx") + "\" rel=\"noopener noreferrer\">" + getString("SDE_PREFERENCES_PROPERTIES") + "</a>")));
                    BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("<BR/>" + getString("SDE_CUSTOM_PROPERTIES_DEFINED")));
                    break;
                case ModeType.ConfigSetAdd:
                    BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note(getString("SDE_IF_ENABLE_FILTER").Replace("%s", "<a href=\"" + Page.ResolveUrl("~/Administration/Advanced/customFieldsConfig.aspx") + "\" rel=\"noopener noreferrer\">" + getString("SDE_PREFERENCES_PROPERTIES") + "</a>")));
                    BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("<BR/>" + getString("SDE_IF_ENFORCE_UNIQUENESS").Replace("%s", "<a href=\"" + Page.ResolveUrl("~/Administration/Advanced/customFieldsConfig.aspx") + "\" rel=\"noopener noreferrer\">" + getString("SDE_PREFERENCES_PROPERTIES") + "</a>")));
                    break;
                case ModeType.PropPage:
                    // The "[1]" marker in the note matches the superscript added to each field
                    // label below.
                    BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[1]" + getString("SDE_PROPERTIES_CAN_BE")));
                    _TxtCustomProp1.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                    _TxtCustomProp2.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                    _TxtCustomProp3.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                    _TxtCustomProp4.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                    _TxtCustomProp5.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                    break;
            }
        }

        /// <summary>
        /// Fails the field when the asset manager reports that its value is not valid for this
        /// column and printer. A disabled field is never checked and keeps its current error state.
        /// </summary>
        private void CheckForUnique(ConfigSetItemCtrl itemCtrl, CustomColumn custCol)
        {
            if (itemCtrl.IsEnabled)
            {
                itemCtrl.ShowError = (!CWWLib.ConfigurationSet.Asset.AssetManager.IsCustomPropValid(custCol, itemCtrl.Value, PrinterID));
                if (itemCtrl.ShowError)
                {
                    // The message names the column by its numeric id, for example "3" for the
                    // third property, not by a display name.
                    itemCtrl._CustomValidator.Text = getString("SDE_CUSTPROP_PCTSET_ENFORCE").Replace("%s", custCol.cc_id.ToString());
                    // Only the field's own validator is marked invalid. The args of the page-level
                    // validator are left untouched, so the failure surfaces through the field.
                    itemCtrl._CustomValidator.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Uniqueness is checked only for columns that enforce it and only for non-empty values, so
        /// a blank field never fails. The column id (1 to 5) picks the field; any other id is
        /// ignored.
        /// </summary>
        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            foreach (CustomColumn custCol in SmartConfigSet.SmartAsset.CustomProperties.CustomColumns)
            {
                if (custCol.cc_enforceUniqueness)
                {
                    switch (custCol.cc_id)
                    {
                        case 1:
                            if (_TxtCustomProp1.Value != string.Empty) CheckForUnique(_TxtCustomProp1, custCol);
                            break;
                        case 2:
                            if (_TxtCustomProp2.Value != string.Empty) CheckForUnique(_TxtCustomProp2, custCol);
                            break;
                        case 3:
                            if (_TxtCustomProp3.Value != string.Empty) CheckForUnique(_TxtCustomProp3, custCol);
                            break;
                        case 4:
                            if (_TxtCustomProp4.Value != string.Empty) CheckForUnique(_TxtCustomProp4, custCol);
                            break;
                        case 5:
                            if (_TxtCustomProp5.Value != string.Empty) CheckForUnique(_TxtCustomProp5, custCol);
                            break;
                    }
                }
            }
        }

        /// <summary>
        ///     Called right before the page is rendered.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            var atLeastOneEnabled = false;

            foreach (CustomColumn custCol in SmartConfigSet.SmartAsset.CustomProperties.CustomColumns)
            {
                string controlHint = string.Empty;
                
                if (custCol.cc_enabled)
                {
                    // Uniqueness takes priority over filtering for the hint, so a column with both
                    // flags shows only the unique hint. A disabled column gets an empty hint.
                    if (custCol.cc_enforceUniqueness)
                        controlHint = getString("SDE_UNIQUE");
                    else if (custCol.cc_filterEnabled)
                        controlHint = getString("SDE_FILTERED");
                    // Enablement is counted from the column settings, not from field visibility. A
                    // unique column hidden in edit mode still counts, so the "no properties" label
                    // stays hidden.
                    atLeastOneEnabled = true;
                }

                if (custCol.cc_id == 1)
                {
                    // In configuration set edit mode, a property that enforces uniqueness is
                    // always hidden, even when enabled. Otherwise the field is shown exactly when
                    // its column is enabled.
                    if (ModeType == ModeType.ConfigSetEdit && custCol.cc_enforceUniqueness)
                        _TxtCustomProp1.Visible = false;
                    else
                        _TxtCustomProp1.Visible = custCol.cc_enabled;
                    _TxtCustomProp1.ControlHint = controlHint;
                }

                if (custCol.cc_id == 2)
                {
                    if (ModeType == ModeType.ConfigSetEdit && custCol.cc_enforceUniqueness)
                        _TxtCustomProp2.Visible = false;
                    else
                        _TxtCustomProp2.Visible = custCol.cc_enabled;
                    _TxtCustomProp2.ControlHint = controlHint;
                }

                if (custCol.cc_id == 3)
                {
                    if (ModeType == ModeType.ConfigSetEdit && custCol.cc_enforceUniqueness)
                        _TxtCustomProp3.Visible = false;
                    else
                        _TxtCustomProp3.Visible = custCol.cc_enabled;
                    _TxtCustomProp3.ControlHint = controlHint;
                }

                if (custCol.cc_id == 4)
                {
                    if (ModeType == ModeType.ConfigSetEdit && custCol.cc_enforceUniqueness)
                        _TxtCustomProp4.Visible = false;
                    else
                        _TxtCustomProp4.Visible = custCol.cc_enabled;
                    _TxtCustomProp4.ControlHint = controlHint;
                }

                if (custCol.cc_id == 5)
                {
                    if (ModeType == ModeType.ConfigSetEdit && custCol.cc_enforceUniqueness)
                        _TxtCustomProp5.Visible = false;
                    else
                        _TxtCustomProp5.Visible = custCol.cc_enabled;
                    _TxtCustomProp5.ControlHint = controlHint;
                }
            }

            // The label is shown only when no column in the collection is enabled, including when
            // the collection is empty.
            _LblNoProps.Visible = !atLeastOneEnabled;

            base.OnPreRender(e);
        }

        /// <summary>
        ///     SetValues
        /// </summary>
        public override void SetValues()
        {
            // Enabled state and value are copied together for each of the five properties before
            // the summary entries are registered.
            _TxtCustomProp1.IsEnabled = SmartConfigSet.SmartAsset.CustomProperties.CustomProp1Enabled;
            _TxtCustomProp1.Value = SmartConfigSet.SmartAsset.CustomProperties.CustomProp1Value;
            _TxtCustomProp2.IsEnabled = SmartConfigSet.SmartAsset.CustomProperties.CustomProp2Enabled;
            _TxtCustomProp2.Value = SmartConfigSet.SmartAsset.CustomProperties.CustomProp2Value;
            _TxtCustomProp3.IsEnabled = SmartConfigSet.SmartAsset.CustomProperties.CustomProp3Enabled;
            _TxtCustomProp3.Value = SmartConfigSet.SmartAsset.CustomProperties.CustomProp3Value;
            _TxtCustomProp4.IsEnabled = SmartConfigSet.SmartAsset.CustomProperties.CustomProp4Enabled;
            _TxtCustomProp4.Value = SmartConfigSet.SmartAsset.CustomProperties.CustomProp4Value;
            _TxtCustomProp5.IsEnabled = SmartConfigSet.SmartAsset.CustomProperties.CustomProp5Enabled;
            _TxtCustomProp5.Value = SmartConfigSet.SmartAsset.CustomProperties.CustomProp5Value;

            AddToSummaryCollection(_TxtCustomProp1);
            AddToSummaryCollection(_TxtCustomProp2);
            AddToSummaryCollection(_TxtCustomProp3);
            AddToSummaryCollection(_TxtCustomProp4);
            AddToSummaryCollection(_TxtCustomProp5);

            base.SetValues();
        }

        /// <summary>
        ///     GetValues
        /// </summary>
        public override void GetValues()
        {
            // The summary entries are registered with false before the fields are copied back into
            // the asset's custom properties.
            AddToSummaryCollection(_TxtCustomProp1, false);
            AddToSummaryCollection(_TxtCustomProp2, false);
            AddToSummaryCollection(_TxtCustomProp3, false);
            AddToSummaryCollection(_TxtCustomProp4, false);
            AddToSummaryCollection(_TxtCustomProp5, false);

            SmartConfigSet.SmartAsset.CustomProperties.CustomProp1Enabled = _TxtCustomProp1.IsEnabled;
            SmartConfigSet.SmartAsset.CustomProperties.CustomProp1Value = _TxtCustomProp1.Value;
            SmartConfigSet.SmartAsset.CustomProperties.CustomProp2Enabled = _TxtCustomProp2.IsEnabled;
            SmartConfigSet.SmartAsset.CustomProperties.CustomProp2Value = _TxtCustomProp2.Value;
            SmartConfigSet.SmartAsset.CustomProperties.CustomProp3Enabled = _TxtCustomProp3.IsEnabled;
            SmartConfigSet.SmartAsset.CustomProperties.CustomProp3Value = _TxtCustomProp3.Value;
            SmartConfigSet.SmartAsset.CustomProperties.CustomProp4Enabled = _TxtCustomProp4.IsEnabled;
            SmartConfigSet.SmartAsset.CustomProperties.CustomProp4Value = _TxtCustomProp4.Value;
            SmartConfigSet.SmartAsset.CustomProperties.CustomProp5Enabled = _TxtCustomProp5.IsEnabled;
            SmartConfigSet.SmartAsset.CustomProperties.CustomProp5Value = _TxtCustomProp5.Value;
            base.GetValues();
        }
        #endregion
        
        /// <summary>
        ///     Checks for errors
        /// </summary>
        public override bool HasErrors()
        {
            // Apply results from the custom properties are passed to the base class before it
            // reports whether any errors exist.
            SetResults(SmartConfigSet.SmartAsset.CustomProperties.ConfigSetApplyResult);

            return base.HasErrors();
        }
    }
}
