using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Obrefen.CWW.strings;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Web Forms control for basic scan template settings: job log suppression, the confirmation
    /// sheet and the attachment file format.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanTemplate_BasicSettingsCtrl : CWWConfigSetBaseCtrl
    {
        #region Controls

        public BoundBox boxBasicSettings;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table LPRTable;
        protected ConfigSetItemCtrl _DdSupressJobLog;
        protected ConfigSetItemCtrl _DdConfirmationSheet;
        protected ConfigSetItemCtrl _DdAttachmentType;

        #endregion // Controls

        #region Properties

        public bool SuppressJobLogEnabled
        {
            get
            {
                return _DdSupressJobLog.IsEnabled;
            }

            set
            {
                _DdSupressJobLog.IsEnabled = value;
            }
        }

        /// <summary>
        /// The getter adds the control to the summary with false and the setter with true; callers
        /// get this side effect on every read or write.
        /// </summary>
        public bool SuppressJobLogValue
        {
            get
            {
                // Second argument differs from the setter's true; keep the two calls in step when
                // changing the summary behaviour.
                AddToSummaryCollection(_DdSupressJobLog, false, String.Empty, null, String.Empty, false);
                return _DdSupressJobLog.BoolValue;
            }

            set
            {
                _DdSupressJobLog.BoolValue = value;
                AddToSummaryCollection(_DdSupressJobLog,true, String.Empty, null, String.Empty, false);
            }
        }

        public bool ConfirmationSheetEnabled
        {
            get
            {
                return _DdConfirmationSheet.IsEnabled;
            }

            set
            {
                _DdConfirmationSheet.IsEnabled = value;
            }
        }

        /// <summary>
        /// Parses the dropdown text, so an empty or non-numeric value throws FormatException.
        /// </summary>
        public int ConfirmationSheetValue
        {
            get
            {
                AddToSummaryCollection(_DdConfirmationSheet, false, String.Empty, null, String.Empty, false);
                return int.Parse(_DdConfirmationSheet.Value);
            }

            set
            {
                // The value is stored before the summary entry is added so the summary sees the
                // new value.
                _DdConfirmationSheet.Value = value.ToString();
                AddToSummaryCollection(_DdConfirmationSheet,true, String.Empty, null, String.Empty, false);
            }
        }

        public bool AttachmentTypeEnabled
        {
            get
            {
                return _DdAttachmentType.IsEnabled;
            }

            set
            {
                _DdAttachmentType.IsEnabled = value;
            }
        }

        /// <summary>
        /// Returns the FileType integer stored as the selected item's value.
        /// </summary>
        public int AttachmentTypeValue
        {
            get
            {
                AddToSummaryCollection(_DdAttachmentType, false, String.Empty, null, String.Empty, false);
                return int.Parse(_DdAttachmentType.Value);
            }

            set
            {
                _DdAttachmentType.Value = value.ToString();
                AddToSummaryCollection(_DdAttachmentType,true, String.Empty, null, String.Empty, false);
            }
        }
        #endregion // Properties

        #region Event Handlers

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            _DdConfirmationSheet.AddItem(new ListItem("SDE_NONE", ((int)ConfirmationSheetType.None).ToString()));
            _DdConfirmationSheet.AddItem(new ListItem("SDE_EMAIL", ((int)ConfirmationSheetType.Email).ToString()));
            _DdConfirmationSheet.AddItem(new ListItem("SDE_FAX", ((int)ConfirmationSheetType.Fax).ToString()));
            _DdConfirmationSheet.AddItem(new ListItem("SDE_PRINT", ((int)ConfirmationSheetType.Print).ToString()));
            _DdConfirmationSheet.AddItem(new ListItem("SDE_ALL", ((int)ConfirmationSheetType.All).ToString()));
            _DdConfirmationSheet.AddItem(new ListItem("SDE_ANY", ((int)ConfirmationSheetType.Any).ToString()));

            // A leading space is added so the suffix separates cleanly from the format name it is
            // appended to.
            string oneOrMoreImages = " " + getStringUncoded("SDE_ONE_MORE_IMAGES");
            string fileEachPage = " " + getStringUncoded("SDE_FILE_EACH_PAGE");

            // Labels are built from resolved strings here, unlike the other dropdowns, which pass
            // resource keys; the extra false argument is passed on every attachment item.
            _DdAttachmentType.AddItem(new ListItem(getStringUncoded("SDE_PDF1") + oneOrMoreImages, ((int)FileType.PDF).ToString()), false);
            _DdAttachmentType.AddItem(new ListItem(getStringUncoded("SDE_PDFA") + oneOrMoreImages, ((int)FileType.PDF_PDFA).ToString()), false);
            // The multi-page TIFF label maps to FileType.TIFF_Single, while the per-page TIFF
            // label maps to FileType.TIFF.
            _DdAttachmentType.AddItem(new ListItem(getStringUncoded("SDE_MULTI_PAGE_TIFF") + oneOrMoreImages, ((int)FileType.TIFF_Single).ToString()), false);
            _DdAttachmentType.AddItem(new ListItem(getStringUncoded("SDE_TIFF") + fileEachPage, ((int)FileType.TIFF).ToString()), false);
            _DdAttachmentType.AddItem(new ListItem(getStringUncoded("SDE_JPEG") + fileEachPage, ((int)FileType.JPEG).ToString()), false);
            _DdAttachmentType.AddItem(new ListItem(getStringUncoded("SDE_XPS") + oneOrMoreImages, ((int)FileType.XPS).ToString()), false);
        }

        #endregion // Event Handlers
    }
}
