using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI.WebControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Web Forms control for the destination part of a scan template: the scan destination option,
    /// the target repository and the filing policy, each shown as a dropdown.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanTemplate_AddDestination2TemplateCtrl : CWWConfigSetBaseCtrl
    {
        #region Controls

        public BoundBox boxAddDestination2Template;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table LPRTable;
        protected ConfigSetItemCtrl _DdDestinationOption;
        protected ConfigSetItemCtrl _DdFileDestination;
        protected ConfigSetItemCtrl _DdFilingPolicy;

        #endregion // Controls

        #region Properties

        /// <summary>
        /// Reading or writing this value also updates the summary collection, so a read of the
        /// getter is not side-effect free.
        /// </summary>
        public int DestinationOption
        {
            get
            {
                // Values above 1 always go into the summary; values of 1 or below go in only when
                // TemplateName has non-whitespace text, otherwise they are removed. For example, 1
                // with an empty TemplateName is removed, 1 with "A" is added.
                if (int.Parse(_DdDestinationOption.Value) > 1)
                {
                    this.AddToSummaryCollection(_DdDestinationOption, false);
                }
                else if (int.Parse(_DdDestinationOption.Value) <= 1 && !string.IsNullOrWhiteSpace(TemplateName))
                {
                    this.AddToSummaryCollection(_DdDestinationOption, false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(_DdDestinationOption);
                }
                // int.Parse throws FormatException if the dropdown value is empty or not a whole
                // number.
                return int.Parse(_DdDestinationOption.Value);
            }

            set
            {
                // The value is stored first so the summary checks below read the new value, not
                // the old one.
                _DdDestinationOption.Value = value.ToString();
                
                if (int.Parse(_DdDestinationOption.Value) > 1)
                {
                    this.AddToSummaryCollection(_DdDestinationOption, false);
                }
                else if (int.Parse(_DdDestinationOption.Value) <= 1 && !string.IsNullOrWhiteSpace(TemplateName))
                {
                    this.AddToSummaryCollection(_DdDestinationOption, false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(_DdDestinationOption);
                }
            }
        }

        /// <summary>
        /// Same summary rule as DestinationOption: above 1, or any value when TemplateName is set,
        /// goes into the summary.
        /// </summary>
        public int FileDestination
        {
            get
            {
                if (int.Parse(_DdFileDestination.Value) > 1)
                {
                    this.AddToSummaryCollection(_DdFileDestination, false);
                }
                else if (int.Parse(_DdFileDestination.Value) <= 1 && !string.IsNullOrWhiteSpace(TemplateName))
                {
                    this.AddToSummaryCollection(_DdFileDestination, false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(_DdFileDestination);
                }
                return int.Parse(_DdFileDestination.Value);
            }

            set
            {
                _DdFileDestination.Value = value.ToString();
                
                if (int.Parse(_DdFileDestination.Value) > 1)
                {
                    this.AddToSummaryCollection(_DdFileDestination, false);
                }
                else if (int.Parse(_DdFileDestination.Value) <= 1 && !string.IsNullOrWhiteSpace(TemplateName))
                {
                    this.AddToSummaryCollection(_DdFileDestination, false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(_DdFileDestination);
                }
            }
        }
        /// <summary>
        /// Same summary rule as DestinationOption, applied to the filing policy dropdown.
        /// </summary>
        public int FilingPolicy
        {
            get
            {
                if (int.Parse(_DdFilingPolicy.Value) > 1)
                {
                    this.AddToSummaryCollection(_DdFilingPolicy, false);
                }
                else if (int.Parse(_DdFilingPolicy.Value) <= 1 && !string.IsNullOrWhiteSpace(TemplateName))
                {
                    this.AddToSummaryCollection(_DdFilingPolicy, false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(_DdFilingPolicy);
                }
                return int.Parse(_DdFilingPolicy.Value);
            }

            set
            {
                _DdFilingPolicy.Value = value.ToString();
                
                if (int.Parse(_DdFilingPolicy.Value) > 1)
                {
                    this.AddToSummaryCollection(_DdFilingPolicy, false);
                }
                else if (int.Parse(_DdFilingPolicy.Value) <= 1 && !string.IsNullOrWhiteSpace(TemplateName))
                {
                    this.AddToSummaryCollection(_DdFilingPolicy, false);
                }
                else
                {
                    this.RemoveFromSummaryCollection(_DdFilingPolicy);
                }
            }
        }

        /// <summary>
        /// Only consulted by the summary checks above; it must be set before those properties are
        /// read or written for the rule to see it.
        /// </summary>
        public string TemplateName
        {
            get;
            set;
        }
        #endregion // Properties

        #region Event Handlers

        /// <summary>
        /// Items are added in OnInit so they exist before view state and posted values are applied
        /// later in the page lifecycle.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            // destination selection

            _DdDestinationOption.AddItem(new ListItem("SDE_SELECT_FROM_PREDEFINED", ((int)DestinationSelectionType.SelectFromPreDefined).ToString()));
            _DdDestinationOption.AddItem(new ListItem("SDE_ENTER_SCAN_DESTINATION", ((int)DestinationSelectionType.EnterScanDestination).ToString()));
            _DdDestinationOption.AddItem(new ListItem("SDE_ENTER_SERVER_FAX", ((int)DestinationSelectionType.EnterServerFax).ToString()));
            // The dropdown stays enabled only while its value equals SelectFromPreDefined; any
            // other value disables it. This reads Value before the other dropdowns are filled and
            // parses it, so a non-numeric value throws here.
            if (int.Parse(_DdDestinationOption.Value) == (int)DestinationSelectionType.SelectFromPreDefined)
            {
                _DdDestinationOption.Disabled = false;
            }
            else
            {
                _DdDestinationOption.Disabled = true;
            }
            //file destination selection
            _DdFileDestination.AddItem(new ListItem("SDE_DEFAULT_REPOSITORY", ((int)FileDestinationSelectionType.Default).ToString()));
            _DdFileDestination.AddItem(new ListItem("SDE_REPOSITORY_1", ((int)FileDestinationSelectionType.Repo1).ToString()));
            _DdFileDestination.AddItem(new ListItem("SDE_REPOSITORY_2", ((int)FileDestinationSelectionType.Repo2).ToString()));
            _DdFileDestination.AddItem(new ListItem("SDE_REPOSITORY_3", ((int)FileDestinationSelectionType.Repo3).ToString()));
            _DdFileDestination.AddItem(new ListItem("SDE_REPOSITORY_4", ((int)FileDestinationSelectionType.Repo4).ToString()));
            //filing policy
            _DdFilingPolicy.AddItem(new ListItem("SDE_RENAME_NEW_FILE", ((int)FilePolicyType.RenameNewFile).ToString()));
            _DdFilingPolicy.AddItem(new ListItem("SDE_APPEND_EXISTING_FILE", ((int)FilePolicyType.AppendExistingFile).ToString()));
            _DdFilingPolicy.AddItem(new ListItem("SDE_OVERWRITE_EXISTING_FILE", ((int)FilePolicyType.OverwriteExistingFile).ToString()));
            _DdFilingPolicy.AddItem(new ListItem("SDE_DO_NOT_SAVE", ((int)FilePolicyType.DoNotSave).ToString()));
            _DdFilingPolicy.AddItem(new ListItem("SDE_ADD_DATE_NAME", ((int)FilePolicyType.AddDateName).ToString()));
        }

        #endregion // Event Handlers
    }
}
