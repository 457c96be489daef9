using System;
using System.Web.UI;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Gardetra.WidgetsServerControls;


namespace Obrefen.CWW
{
    /// <summary>
    /// Receive settings for internet fax. The parent control reads and writes these through the
    /// properties below, and each Value accessor registers the item with the validation summary.
    /// </summary>
    public class Devices_ConfigSets_ScanService_InternetFax_ReceiveSettingsCtrl : CWWConfigSetBaseCtrl {

        public BoundBox boxRececeiveSettings;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table Table1;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table ScanSettingsTable;
        protected ConfigSetItemCtrl _DdAcceptEmailNoAttach;
        protected ConfigSetItemCtrl _AcceptAttachments;
        protected System.Web.UI.WebControls.Table AttachmentTypeTable;
        protected StyledLabel StyledLabel1;
        protected StyledLabel lbl_JPEG;
        protected CWWCheckBox chk_JPEG;
        protected StyledLabel Styledlabel2;
        protected StyledLabel lbl_PCL;
        protected CWWCheckBox chk_PCL;
        protected StyledLabel Styledlabel3;
        protected StyledLabel lbl_PDF;
        protected CWWCheckBox chk_PDF;
        protected StyledLabel Styledlabel5;
        protected StyledLabel lbl_PRN;
        protected CWWCheckBox chk_PRN;
        protected StyledLabel Styledlabel7;
        protected StyledLabel lbl_PS;
        protected CWWCheckBox chk_PS;
        protected StyledLabel Styledlabel9;
        protected StyledLabel lbl_TIFF;
        protected CWWCheckBox chk_TIFF;
        protected StyledLabel Styledlabel11;
        protected StyledLabel lbl_TXT;
        protected CWWCheckBox chk_TXT;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table2;
        protected ConfigSetItemCtrl _DdStapling;
        protected ConfigSetItemCtrl _DdTwoSidedPrint;
        protected BoundBox BoundBox3;
        protected BoundBox_Head BoundBox_Head3;
        protected BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table3;
        protected ConfigSetItemCtrl _DdSendConfirmRequested;
        protected ConfigSetItemCtrl _DdPrintCoverEmailMsg;

        #region Properties
        public bool AcceptEmailNoAttachEnabled{
            get { return _DdAcceptEmailNoAttach.IsEnabled; }
            set { _DdAcceptEmailNoAttach.IsEnabled = value;}
        }
        /// <summary>
        /// The setter registers with true for the loaded value and the getter with false for the
        /// submitted one; keep the two in step for every Value property.
        /// </summary>
        public bool AcceptEmailNoAttachValue{
            get {
                AddToSummaryCollection(_DdAcceptEmailNoAttach, false, "", null, "", false);
                return _DdAcceptEmailNoAttach.BoolValue; }
            set {
                _DdAcceptEmailNoAttach.BoolValue = value;
                AddToSummaryCollection(_DdAcceptEmailNoAttach, true, "", null, "", false);
            }
        }
        public bool AcceptAttachmentEnabled{
            get { return _AcceptAttachments.IsEnabled; }
            set { _AcceptAttachments.IsEnabled = value;}
        }
        public int AcceptAttachmentValue{
            get {
                // The summary is given the readable list of types, for example "JPEG,PDF", while
                // the config set gets the bit mask.
                AddToSummaryCollection(_AcceptAttachments, false, GetMessageAttachmentTypesString(), null, "", false);
                return GetMessageAttachmentTypes();
            }
            set {
                // The checkboxes are set first so the summary string reflects the new value.
                SetMessageAttachmentTypes(value);
                AddToSummaryCollection(_AcceptAttachments, true, GetMessageAttachmentTypesString(), null, "", false);
            }
        }
        public bool StaplingEnabled {
            get { return _DdStapling.IsEnabled; }
            set { _DdStapling.IsEnabled = value; }
        }
        public string StaplingValue{
            get {
                AddToSummaryCollection(_DdStapling, false, "", null, "", false);
                return _DdStapling.Value;
            }
            set {
                _DdStapling.Value = value;
                    AddToSummaryCollection(_DdStapling, true, "", null, "", false);
            }
        }
        public bool TwoSidedPrintingEnabled {
            get { return _DdTwoSidedPrint.IsEnabled; }
            set { _DdTwoSidedPrint.IsEnabled = value; }
        }
        public string TwoSidedPrintingValue{
            get {
                AddToSummaryCollection(_DdTwoSidedPrint, false, "", null, "", false);
                return _DdTwoSidedPrint.Value;
            }
            set {
                _DdTwoSidedPrint.Value = value;
                AddToSummaryCollection(_DdTwoSidedPrint, true, "", null, "", false);
            }
        }
        public bool SendConfirmRequestedEnabled{
            get { return _DdSendConfirmRequested.IsEnabled; }
            set { _DdSendConfirmRequested.IsEnabled = value;}
        }
        public bool SendConfirmRequestedValue{
            get {
                AddToSummaryCollection(_DdSendConfirmRequested, false, "", null, "", false);
                return _DdSendConfirmRequested.BoolValue; }
            set {
                _DdSendConfirmRequested.BoolValue = value;
                AddToSummaryCollection(_DdSendConfirmRequested, true, "", null, "", false);
            }
        }
        public bool PrintCoverEmailMsgEnabled {
            get { return _DdPrintCoverEmailMsg.IsEnabled; }
            set { _DdPrintCoverEmailMsg.IsEnabled = value; }
        }
        public bool PrintCoverEmailMsgValue {
            get {
                AddToSummaryCollection(_DdPrintCoverEmailMsg, false, "", null, "", false);
                return _DdPrintCoverEmailMsg.BoolValue; }
            set {
                _DdPrintCoverEmailMsg.BoolValue = value;
                AddToSummaryCollection(_DdPrintCoverEmailMsg, true, "", null, "", false);
            }
        }
        #endregion

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The attachment checkbox table is placed inside this item so it is shown and enabled
            // as one setting.
            _AcceptAttachments.AddCtrlToCustomControl(AttachmentTypeTable);
            
            //Stapling
            _DdStapling.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NONE", ""), true);
            _DdStapling.AddItem(new System.Web.UI.WebControls.ListItem("SDE_1_STAPLE", "staple"), true);
            _DdStapling.AddItem(new System.Web.UI.WebControls.ListItem("SDE_2_STAPLES", "dual"), true);

            //TwoSided Print
            _DdTwoSidedPrint.AddItem(new System.Web.UI.WebControls.ListItem("SDE_1_SIDED", "one-sided"), true);
            _DdTwoSidedPrint.AddItem(new System.Web.UI.WebControls.ListItem("SDE_2_SIDED_FLIP", "two-sided-long-edge"), true);
            _DdTwoSidedPrint.AddItem(new System.Web.UI.WebControls.ListItem("SDE_2_SIDED_FLIP1", "two-sided-short-edge"), true);
        }

        private void SetMessageAttachmentTypes(int acceptedAttachmentsValue)
        {
            // A value of zero or less leaves all checkboxes as they are, so no box is cleared when
            // nothing is accepted.
            if (acceptedAttachmentsValue > 0)
            {
                // Each checkbox follows one flag. For example, a mask with the Jpeg and Pdf bits
                // checks only those two boxes.
                MessageAttachmentTypes types = (MessageAttachmentTypes)acceptedAttachmentsValue;

                chk_JPEG.Checked = (types & MessageAttachmentTypes.Jpeg) == MessageAttachmentTypes.Jpeg ? true : false;
                chk_PCL.Checked = (types & MessageAttachmentTypes.Pcl) == MessageAttachmentTypes.Pcl ? true : false;
                chk_PDF.Checked = (types & MessageAttachmentTypes.Pdf) == MessageAttachmentTypes.Pdf ? true : false;
                chk_PRN.Checked = (types & (MessageAttachmentTypes.Prn)) == MessageAttachmentTypes.Prn ? true : false;
                chk_PS.Checked = (types & MessageAttachmentTypes.PostScript) == MessageAttachmentTypes.PostScript ? true : false;
                chk_TIFF.Checked = (types & MessageAttachmentTypes.Tiff) == MessageAttachmentTypes.Tiff ? true : false;
                chk_TXT.Checked = (types & MessageAttachmentTypes.Text) == MessageAttachmentTypes.Text ? true : false;
            }
        }

        /// <summary>
        /// Builds the mask from the checkboxes. With none checked it returns 0, which
        /// SetMessageAttachmentTypes then skips on the next load.
        /// </summary>
        public int GetMessageAttachmentTypes()
        {
            Int32 retVal = 0;

            if (chk_JPEG.Checked) retVal |= (int)MessageAttachmentTypes.Jpeg;
            if (chk_PCL.Checked) retVal |= (int)MessageAttachmentTypes.Pcl;
            if (chk_PDF.Checked) retVal |= (int)MessageAttachmentTypes.Pdf;
            if (chk_PRN.Checked) retVal |= (int)MessageAttachmentTypes.Prn;
            if (chk_PS.Checked) retVal |= (int)MessageAttachmentTypes.PostScript;
            if (chk_TIFF.Checked) retVal |= (int)MessageAttachmentTypes.Tiff;
            if (chk_TXT.Checked) retVal |= (int)MessageAttachmentTypes.Text;

            return retVal;
        }

        /// <summary>
        /// Every name after the first gets a leading comma, and TrimStart removes the one left when
        /// JPEG is unchecked. For example, PDF and TIFF alone give ",PDF,TIFF", which becomes
        /// "PDF,TIFF".
        /// </summary>
        public string GetMessageAttachmentTypesString()
        {
            string retVal = string.Empty;

            if (chk_JPEG.Checked) retVal += getString("SDE_JPEG_JPG");
            if (chk_PCL.Checked) retVal += "," + getString("SDE_PCL");
            if (chk_PDF.Checked) retVal += "," + getString("SDE_PDF");
            if (chk_PRN.Checked) retVal += "," + getString("SDE_PRN");
            if (chk_PS.Checked) retVal += "," + getString("SDE_PS");
            if (chk_TIFF.Checked) retVal += "," + getString("SDE_TIFF");
            if (chk_TXT.Checked) retVal += "," + getString("SDE_TXT");

            return retVal.TrimStart(',');
        }

        protected override void OnPreRender(EventArgs e)
        {
            // In device properties mode the checkboxes are shown read-only; this must run before
            // base.OnPreRender renders them.
            if (ModeType == ModeType.DeviceProperties)
            {
                chk_JPEG.IsDisplayMode = true;
                chk_PCL.IsDisplayMode = true;
                chk_PDF.IsDisplayMode = true;
                chk_PRN.IsDisplayMode = true;
                chk_PS.IsDisplayMode = true;
                chk_TIFF.IsDisplayMode = true;
                chk_TXT.IsDisplayMode = true;
            }
            base.OnPreRender(e);
        }

        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartScanService.InternetFax.ConfigSetApplyResult);
            return base.HasErrors();
        }
    }
}
