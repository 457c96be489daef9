namespace Obrefen.CWW {
    using System;
    using System.Web.UI;

    using MimeZo.SecurityProvider;
    using Obrefen.Gardetra.WidgetsServerControls;

    public class twoListBoxJS : CWWBaseControl {

        #region Global Variables
        protected BoundBox boxMain;
        protected BoundBox_Head boxHead;
        protected StyledButton btnRestore;
        protected BoundBox_Body boxBody;
        protected System.Web.UI.WebControls.Panel twoListPanel;
        protected BoundBox_Foot boxFoot;
        protected BoundBox_Foot_Note noteOne;
        protected BoundBox_Foot_Note noteTwo;
        protected BoundBox_Foot_Note noteThree;
        protected BoundBox_Foot boxMainFoot;

        protected System.Web.UI.HtmlControls.HtmlInputHidden twoListBoxStatus;
        protected System.Web.UI.HtmlControls.HtmlInputHidden allowNoneSelected;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidMaxSelections;
        protected System.Web.UI.HtmlControls.HtmlInputHidden leftListBoxValue;
        protected System.Web.UI.HtmlControls.HtmlInputHidden leftListBoxText;
        protected System.Web.UI.HtmlControls.HtmlInputHidden rightListBoxValue;
        protected System.Web.UI.HtmlControls.HtmlInputHidden rightListBoxText;
        protected System.Web.UI.HtmlControls.HtmlInputHidden restoreDefaultsLeftText;
        protected System.Web.UI.HtmlControls.HtmlInputHidden restoreDefaultsLeftValue;
        protected System.Web.UI.HtmlControls.HtmlInputHidden restoreDefaultsRightText;
        protected System.Web.UI.HtmlControls.HtmlInputHidden restoreDefaultsRightValue;
        protected System.Web.UI.HtmlControls.HtmlInputHidden btnRightBoxValidatorString;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidRightBoxMAXValidatorString;

        private string numRightListBoxElements = "0";
        protected string moveUpFunction = "";
        protected string includeFunction = "";
        protected string excludeFunction = "";
        protected string moveDownFunction = "";
        protected string includeAllFunction = "";
        protected string excludeAllFunction = "";
        protected string restoreDefaultsFunction = "";
        protected string restoreDefaults = "";
        protected string moveUpButtonText = "";
        protected string moveDownButtonText = "";
        protected string _strFootNote = "";
        protected string _strFootNoteTwo = "";
        protected string _strFootNoteThree = "";
        private const int defaultNumRows = 17;
        protected string moveTopFunction = "";
        protected string moveBottomFunction = "";
        protected string moveTopButtonText = "";
        protected string moveBottomButtonText = "";
        public System.Web.UI.WebControls.CustomValidator validRightBox = new System.Web.UI.WebControls.CustomValidator();
        protected System.Web.UI.WebControls.Table tblMain = new System.Web.UI.WebControls.Table();
        protected StyledLabel lblLeftListBox = new StyledLabel();
        protected StyledLabel lblRightListBox = new StyledLabel();
        protected StyledLabel lblItemsOfTotal = new StyledLabel();
        protected System.Web.UI.WebControls.ListBox leftListBox = new System.Web.UI.WebControls.ListBox();
        protected System.Web.UI.WebControls.ListBox rightListBox = new System.Web.UI.WebControls.ListBox();
        protected StyledButton btnInclude = new StyledButton();
        protected StyledButton btnExclude = new StyledButton();
        protected StyledButton btnIncludeAll = new StyledButton();
        protected StyledButton btnExcludeAll = new StyledButton();
        protected StyledButton btnMoveUp = new StyledButton();
        protected StyledButton btnMoveDown = new StyledButton();
        protected StyledButton btnMoveTop = new StyledButton();
        protected StyledButton btnMoveBottom = new StyledButton();
        public string _leftItemsValue = "";
        public string _leftItemsText = "";
        public string _rightItemsValue = "";
        public string _rightItemsText = "";
        public string defaultItemsValue = "";        // default value  
        public string defaultItemsText = "";
        
        /// <summary>
        /// The four item setters unescape their input, so callers pass escaped strings. The getters
        /// return the unescaped form.
        /// </summary>
        public string leftItemsText {
            get {
                return _leftItemsText;
            }
            set {
                _leftItemsText = MimeZo.SecurityProvider.SecurityCommon.UnEscape(value);
            }
        }
        
        public string leftItemsValue {
            get {
                return _leftItemsValue;
            }
            set {
                _leftItemsValue = MimeZo.SecurityProvider.SecurityCommon.UnEscape(value);
            }
        }
        
        public string rightItemsText {
            get {
                return _rightItemsText;
            }
            set {
                _rightItemsText = MimeZo.SecurityProvider.SecurityCommon.UnEscape(value);
            }
        }
        
        public string rightItemsValue {
            get {
                return _rightItemsValue;
            }
            set {
                _rightItemsValue = MimeZo.SecurityProvider.SecurityCommon.UnEscape(value);
            }
        }
        public string haveRestore = ""; 
        public bool isRestoreSorted = true;
        public string haveSequence = "";
        public string enableBoxes = "";
        public string messageImage = "";
        /// <summary>
        /// One delimiter serves as the separator both on the server and in the generated scripts.
        /// Only its first character is written into the scripts.
        /// </summary>
        public char[] delimiter = new char[]{','};
        public bool bHorizontal = true;
        public bool bLeftListBox = true;
        private bool mNotesVisible = true;
        private int m_iMaxSelections;
        private string[] lItemValue;
        private string[] lItemText;
        private string[] rItemValue;
        private string[] rItemText;
        public string[] messageArray;
        public bool bAllowNoneSelected;
        public bool FlowBoxesWidth;
        #endregion

        #region public properties
        public BoundBox MainBoundBox {
            get {
                return this.boxMain;
            }
        }

        public bool Enabled {
            get {
                return this.boxMain.Enabled;
            }
            set {
                this.boxMain.Enabled = value;
            }
        }
        
        public bool NotesVisible {
            get {
                return mNotesVisible;
            }
            set {
                mNotesVisible = value;
            }
        }
        /// <summary>
        /// Setting null or an empty list clears the notes. Otherwise a bold header note is added,
        /// followed by one note per string. Each set adds to the notes already present.
        /// </summary>
        public System.Collections.Generic.List<string> Notes {
            set {
                if ((value == null) || (value.Count == 0)) {
                    boxMainFoot.Controls.Clear();
                    return;
                } else {
                    BoundBox_Foot_Note n = new BoundBox_Foot_Note("SDE_NOTE");
                    n.Type = NoteType.Bold;
                    boxMainFoot.Controls.Add(n);
                    foreach (var s in value) {
                        boxMainFoot.Controls.Add(new BoundBox_Foot_Note(s));
                    }
                    return;
                }
            }
            
        }

        /// <summary>
        /// Setting this also writes the hidden field read by isValidRightBox; 0 means no maximum.
        /// The browser limit comes from this value when the validate script is registered.
        /// </summary>
        public int MaxSelections {
            get {
                return this.m_iMaxSelections;
            }
            set {
                this.m_iMaxSelections = value;
                this.hidMaxSelections.Value = this.m_iMaxSelections.ToString();
            }
        }
        
        public CollapseType collapseType {
            set {
                boxMain.Type = value;
            }
        }
        
        public bool IsRestoreSorted {
            set {
                this.isRestoreSorted = value;
            }
        }
        
        public bool RightBoxEnabled {
            set {
                this.validRightBox.Enabled = value;
            }
        }
        
        public bool RestoreDefaultVisible {
            set {
                this.btnRestore.Visible = value;
            }
        }
        
        public string RightBoxMAXValidatorString {
            set {
                this.hidRightBoxMAXValidatorString.Value = value;
            }
        }
        
        /// <summary>
        /// Any value other than "multiple", compared case-insensitively, gives single selection on
        /// both lists.
        /// </summary>
        public string selectionMode {
            set {
                if (value.ToLower().Equals("multiple")) {
                    this.leftListBox.SelectionMode = System.Web.UI.WebControls.ListSelectionMode.Multiple;
                    this.rightListBox.SelectionMode = System.Web.UI.WebControls.ListSelectionMode.Multiple;
                } else {
                    this.leftListBox.SelectionMode = System.Web.UI.WebControls.ListSelectionMode.Single;
                    this.rightListBox.SelectionMode = System.Web.UI.WebControls.ListSelectionMode.Single;
                }
            }
        }
        
        public int Rows {
            set {
                this.leftListBox.Rows = value;
                this.rightListBox.Rows = value;
            }
        }
        
        /// <summary>
        /// A string, because it goes straight into the excludeAll script as a number. It must parse
        /// as a JavaScript number.
        /// </summary>
        public string NumRightListBoxItems {
            get {
                return this.numRightListBoxElements;
            }
            set {
                this.numRightListBoxElements = value;
            }
        }
        
        /// <summary>
        /// The table is 15 px narrower than the box. Each side-by-side list box takes 42 percent of
        /// that. For example, 500 gives a table of 485 and boxes of 204.
        /// </summary>
        public int width {
            set {
                this.boxMain.Width = System.Web.UI.WebControls.Unit.Pixel(value);
                this.tblMain.Width = System.Web.UI.WebControls.Unit.Pixel(value - 15);
                if (this.bHorizontal && !this.FlowBoxesWidth) {
                    this.leftListBox.Width = System.Web.UI.WebControls.Unit.Pixel(System.Convert.ToInt32((value - 15) * 0.42));
                    this.rightListBox.Width = System.Web.UI.WebControls.Unit.Pixel(System.Convert.ToInt32((value - 15) * 0.42));
                }
            }
        }
        
        public string displayLabel {
            set {
                this.boxHead.Text = value;
                this.boxHead.DataBind();
            }
        }
        
        public string RightBoxValidatorString {
            set {
                this.btnRightBoxValidatorString.Value = value;
            }
        }
        
        public string FootNote {
            get {
                return _strFootNote;
            }
            set {
                _strFootNote = value;
            }
        }
        
        public string FootNoteTwo {
            get {
                return _strFootNoteTwo;
            }
            set {
                _strFootNoteTwo = value;
            }
        }
        
        public string FootNoteThree {
            get {
                return _strFootNoteThree;
            }
            set {
                _strFootNoteThree = value;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Server-side check of the selection count. It runs only when allowNoneSelected was posted
        /// as "false". It can set two failures: an empty right list, and more items than
        /// hidMaxSelections. When both apply, the max message overwrites the min message.
        /// </summary>
        protected void isValidRightBox(object source, System.Web.UI.WebControls.ServerValidateEventArgs args) {
            // Returns early if an earlier validator already failed, so this validator adds no
            // second message in that case.
            if (!Page.IsValid) {
                return;
            }
            // Skips the check when the first posted form field equals one of these two fully
            // qualified button names, so those buttons can post back with an empty list.
            if (!(Request.Form[this.allowNoneSelected.UniqueID] == null) 
                        && Request.Form[0] != "MasterPageReports$m$mFr$ctrlEmailRecipients$btnAdd"
                        && Request.Form[0] != "MasterPageReports$m$mFr$ucReportRecipients$btnAdd"
                        && Request.Form[this.allowNoneSelected.UniqueID].ToString().Equals("false")) {
                string strErrorMessage;
                // Uses rItemValue from DataBindRightItems, so Page_Load must have run on this
                // postback. Otherwise the array is null.
                if (this.rItemValue.Length == 0) {
                    strErrorMessage = this.btnRightBoxValidatorString.Value;
                    // When no custom resource key was given, the built-in minimum message is used.
                    // A given key is resolved through getString.
                    if ((strErrorMessage == null) || (strErrorMessage.Length == 0)) {
                        this.validRightBox.ErrorMessage = genErrorText(getString("SDE_MIN1_ITEM_INCLUDED"), CWWLib.IconType.ERROR);
                    } else {
                        this.validRightBox.ErrorMessage = genErrorText(getString(strErrorMessage), CWWLib.IconType.ERROR);
                    }
                    args.IsValid = false;
                }

                // "0" means no maximum. Any other value must parse as an integer or
                // Convert.ToInt32 throws. For example, with a max of 5 and 6 posted values, the
                // check fails.
                if (!this.hidMaxSelections.Value.Equals("0") 
                            && this.rItemValue.Length > System.Convert.ToInt32(this.hidMaxSelections.Value)) {
                    strErrorMessage = this.hidRightBoxMAXValidatorString.Value;
                    if ((strErrorMessage == null) || (strErrorMessage.Length == 0)) {
                        this.validRightBox.ErrorMessage = genErrorText(getString("SDE_TOO_MANY_ITEMS"), CWWLib.IconType.ERROR);
                    } else {
                        strErrorMessage = getString(strErrorMessage);
                        // A "%s" in the resolved message is replaced with the current count. For
                        // example, "Too many: %s" with 6 items becomes "Too many: 6".
                        if (strErrorMessage.IndexOf("%s") >= 0) {
                            strErrorMessage = strErrorMessage.Replace("%s", this.rItemValue.Length.ToString());
                        }
                        this.validRightBox.ErrorMessage = genErrorText(strErrorMessage, CWWLib.IconType.ERROR);
                    }
                    args.IsValid = false;
                }
            }
        }
        
        /// <summary>
        /// Moves the items whose values are in rightValues from the left list to the right list,
        /// then rewrites the four hidden fields so the browser starts from the same state. The
        /// right list gets the items in rightValues order. A value with no match on the left is
        /// ignored.
        /// </summary>
        public void setRightItems(string[] rightValues) {
            System.Text.StringBuilder leftBoxValue, leftBoxText;

            for (int r = 0; r < rightValues.Length; r++) {
                // The inner loop walks backwards because Remove shifts the later indexes down; a
                // forward walk would skip the item after each removal. Duplicate matching values
                // on the left are all moved.
                for (int l = leftListBox.Items.Count - 1; l >= 0; l--) {
                    if (leftListBox.Items[l].Value.Equals(rightValues[r])) {
                        rightListBox.Items.Add(leftListBox.Items[l]);
                        leftListBox.Items.Remove(leftListBox.Items[l]);
                    }
                }
            }

            if (leftListBox.Items.Count > 0 && leftListBox.SelectedIndex < 0) {
                leftListBox.SelectedIndex = 0;
            }

            if (rightListBox.Items.Count > 0 && rightListBox.SelectedIndex < 0) {
                rightListBox.SelectedIndex = 0;
            }

            leftBoxValue = new System.Text.StringBuilder();
            leftBoxText = new System.Text.StringBuilder();
            for (int l = 0; l < leftListBox.Items.Count; l++) {
                leftBoxValue.Append(leftListBox.Items[l].Value);
                leftBoxValue.Append(this.delimiter);
                leftBoxText.Append(leftListBox.Items[l].Text);
                leftBoxText.Append(this.delimiter);
            }
            // Strips the trailing delimiter. For example, "a,b," becomes "a,b". When a list is
            // empty, its hidden fields keep their previous value, because they are not overwritten
            // with "".
            if (leftBoxValue.Length > 0) {
                leftListBoxValue.Value = leftBoxValue.Remove(leftBoxValue.Length - 1, 1).ToString();
                leftListBoxText.Value = leftBoxText.Remove(leftBoxText.Length - 1, 1).ToString();
            }

            // The same builders are cleared and reused for the right list, despite their left-side
            // names.
            leftBoxValue.Remove(0, leftBoxValue.Length);
            leftBoxText.Remove(0, leftBoxText.Length);
            for (int r = 0; r < rightListBox.Items.Count; r++) {
                leftBoxValue.Append(rightListBox.Items[r].Value);
                leftBoxValue.Append(this.delimiter);
                leftBoxText.Append(rightListBox.Items[r].Text);
                leftBoxText.Append(this.delimiter);
            }
            if (leftBoxValue.Length > 0) {
                rightListBoxValue.Value = leftBoxValue.Remove(leftBoxValue.Length - 1, 1).ToString();
                rightListBoxText.Value = leftBoxText.Remove(leftBoxText.Length - 1, 1).ToString();
            }
           
        }
        /// <summary>
        /// Builds both lists from the leftItems and rightItems properties, which hold
        /// delimiter-joined texts and values, and prepares the restore-default data and the layout.
        /// Clearing first makes repeated calls replace the contents rather than add to them.
        /// </summary>
        public void construct_listBoxes() {
            string[] value, text;

            rightListBoxText.Value = "";
            rightListBoxValue.Value = "";
            leftListBoxText.Value = "";
            leftListBoxValue.Value = "";
            leftListBox.Items.Clear();
            rightListBox.Items.Clear();

            //set left list box
            if (leftItemsValue != null && leftItemsValue.Length != 0) {
                leftListBoxText.Value = leftItemsText;
                leftListBoxValue.Value = leftItemsValue;
                value = leftItemsValue.Split(delimiter);
                text = leftItemsText.Split(delimiter);
                // Pairs texts and values up to the shorter count, so extra entries on either side
                // are dropped. For example, 3 values and 2 texts give 2 items.
                int iCount = Math.Min(value.Length, text.Length);
                for (int i = 0; i < iCount; i++) {
                   // Empty values are skipped, so "a,,b" gives two items.
                   if (value[i] != "" && value != null) {
                       // Left items are built with SecurityCommon.Escape, but right items are
                       // built with GetSafeHtmlFragment, so the two sides store the texts in
                       // different forms.
                       leftListBox.Items.Add(new System.Web.UI.WebControls.ListItem(MimeZo.SecurityProvider.SecurityCommon.Escape(text[i]), MimeZo.SecurityProvider.SecurityCommon.Escape(value[i])));
                   }
                }
                if (leftListBox.Items.Count > 0 && leftListBox.SelectedIndex < 0) {
                    leftListBox.SelectedIndex = 0;
                }
            }

            //set right list box
            if (rightItemsValue != null && rightItemsValue.Length != 0) {
                rightListBoxText.Value = rightItemsText;
                rightListBoxValue.Value = rightItemsValue;
                value = rightItemsValue.Split(delimiter);
                text = rightItemsText.Split(delimiter);
                int iCount = Math.Min(value.Length, text.Length);
                for (int i = 0; i < iCount; i++) {
                    if (value[i] != "" && value != null) {
                        rightListBox.Items.Add(new System.Web.UI.WebControls.ListItem(SanitizerCenter.GetSafeHtmlFragment(text[i]), SanitizerCenter.GetSafeHtmlFragment(value[i])));
                    }
                }
                if (rightListBox.Items.Count > 0 && rightListBox.SelectedIndex < 0) {
                    rightListBox.SelectedIndex = 0;
                }
            }

            // The restore data is built only when haveRestore is exactly "true". The defaults
            // become all known items except defaultItemsValue on the left, and
            // defaultItemsText/defaultItemsValue on the right.
            if (haveRestore == null || !haveRestore.Equals("true")) {
                btnRestore.Visible = false;
            } else {

                string tpValues;
                string tpNames;
                // Joins the left and right sets into one pool of every item, so restore can
                // redistribute them. The delimiter goes between the two only when both are
                // non-empty, so no empty element appears.
                if (leftItemsValue.Length > 0 && rightItemsValue.Length > 0) {
                    tpValues = leftItemsValue + delimiter[0].ToString() + rightItemsValue; ;
                    tpNames = leftItemsText + delimiter[0].ToString() + rightItemsText;
                } else if (leftItemsValue.Length > 0) {
                    tpValues = leftItemsValue;
                    tpNames = leftItemsText;
                } else if (rightItemsValue.Length > 0) {
                    tpValues = rightItemsValue;
                    tpNames = rightItemsText;
                } else {
                    tpValues = "";
                    tpNames = "";
                }

                string[] realValue = tpValues.Split(delimiter);
                string[] realText = tpNames.Split(delimiter);

                int totalItems = Math.Min(realValue.Length, realText.Length);
                // SortedList orders by key, which is the text, so the restored left list comes out
                // alphabetical.
                if (isRestoreSorted) {
                    System.Collections.SortedList sortedItems = new System.Collections.SortedList();
                    for (int k = 0; k < totalItems; k++) {
                        System.Text.StringBuilder textBuilder = new System.Text.StringBuilder(realText[k].ToString());
                        // SortedList rejects duplicate keys. Equal texts are padded with spaces
                        // until unique. For example, "Red","Red" become "Red" and "Red ". The
                        // padded text is what the restore shows.
                        while (sortedItems.Contains(textBuilder.ToString())) {
                            textBuilder.Append(" ");
                        }
                        sortedItems.Add(textBuilder.ToString(), realValue[k]);
                    }

                    // Overwrites the leftItems properties with the sorted, filtered pool. Their
                    // setters run UnEscape on the rebuilt strings.
                    leftItemsValue = "";
                    leftItemsText = "";
                    
                    System.Collections.ArrayList defaultItems = new System.Collections.ArrayList(this.defaultItemsValue.Split(delimiter));
                    for (int i = 0; i < totalItems; i++) {
                        // Values listed in defaultItemsValue go to the right side on restore, so
                        // they are left out of the left defaults.
                        if (!defaultItems.Contains((string)sortedItems.GetByIndex(i))) {
                            leftItemsValue += sortedItems.GetByIndex(i) + delimiter[0].ToString();
                            leftItemsText += sortedItems.GetKey(i) + delimiter[0].ToString();
                        }
                    }
                }

                //remove the extra delimiter
                if (isRestoreSorted && leftItemsValue.Length > 0) {
                    leftItemsValue = leftItemsValue.Substring(0, leftItemsValue.Length - 1);
                    leftItemsText = leftItemsText.Substring(0, leftItemsText.Length - 1);
                }
                restoreDefaultsLeftText.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(leftItemsText);
                restoreDefaultsLeftValue.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(leftItemsValue);                
                restoreDefaultsRightText.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(this.defaultItemsText);
                restoreDefaultsRightValue.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(this.defaultItemsValue);
            }

            // In the stacked layout, both boxes get one common width, so the two lists line up.
            // This width is the measured text width when that is wider than tblMain, else the
            // table width.
            if (!bHorizontal) {
                //list boxes are one on top of the other
                int iLeftListBoxWidth, iRightListBoxWidth, BoxWidth;
                iLeftListBoxWidth = MeasureListBoxWidth(leftListBox);
                iRightListBoxWidth = MeasureListBoxWidth(rightListBox);
                // tblMain.Width is set by the width property. If width was never set, this is 0,
                // and any measured text is wider.
                BoxWidth = System.Convert.ToInt32(tblMain.Width.Value);

                // The left box is checked first. When both are wider than the table, the left
                // width wins, even if the right one is wider.
                if (iLeftListBoxWidth < BoxWidth && iRightListBoxWidth < BoxWidth) {
                    //If widths are too narrow, expand to full tblMain width
                    leftListBox.Width = BoxWidth;
                    rightListBox.Width = BoxWidth;
                } else if (iLeftListBoxWidth > BoxWidth) {
                    leftListBox.Width = iLeftListBoxWidth;
                    rightListBox.Width = iLeftListBoxWidth;
                } else if (iRightListBoxWidth > BoxWidth) {
                    leftListBox.Width = iRightListBoxWidth;
                    rightListBox.Width = iRightListBoxWidth;
                }
            }

            if ((haveSequence == null) || (haveSequence.Equals("true") == false)) {
                btnMoveUp.Visible = false;
                btnMoveDown.Visible = false;
                btnMoveTop.Visible = false;
                btnMoveBottom.Visible = false;
            }

            twoListBoxStatus.Value = "enabled";
            // A null or empty enableBoxes leaves the control enabled; only a non-empty value other
            // than "true" disables it. The status field carries this state to setControlStatus on
            // the next postback.
            if (enableBoxes != null && enableBoxes.Length > 0 && !enableBoxes.Equals("true")) {
                rightListBox.Enabled = false;
                leftListBox.Enabled = false;
                btnInclude.Visible = false;
                btnExclude.Visible = false;
                btnIncludeAll.Visible = false;
                btnExcludeAll.Visible = false;
                twoListBoxStatus.Value = "disabled";
            }
            // Hiding the left list forces the right list enabled, even if enableBoxes disabled it
            // just above, so the selection can still be reordered or read.
            if (!bLeftListBox) {
                leftListBox.Visible = false;
                lblLeftListBox.Visible = false;
                rightListBox.Enabled = true;
            }
            if (messageArray != null && messageArray.Length != 0) {
                foreach (string message in messageArray) {
                    if(!(message == "")) {
                        BoundBox_Foot_Note item = new BoundBox_Foot_Note();
                        // The image prefix is the resolved URL text itself, followed by two
                        // non-breaking spaces.
                        if (messageImage != "") {
                            item.Text = this.ResolveUrl("~/images/" + messageImage) + "&nbsp;&nbsp;";
                        }
                        item.Text += message;
                        boxFoot.Controls.Add(item);
                    }
                }
                boxFoot.Visible = true;
            }
        }
        
        public string leftLabel {
            set {
                this.lblLeftListBox.Text = MimeZo.SecurityProvider.SecurityCommon.UnEscape(value);
                this.lblLeftListBox.DataBind();
            }
        }
        
        public string rightLabel {
            set {
                this.lblRightListBox.Text = MimeZo.SecurityProvider.SecurityCommon.UnEscape(value);
                this.lblRightListBox.DataBind();
            }
        }
        
        /// <summary>
        /// Returns the arrays built on the last postback; before a postback these are null.
        /// </summary>
        public void getRightItems(out string[] rightValue, out string[] rightText) {
            rightValue = this.rItemValue;
            rightText = this.rItemText;
        }
        
        public void getLeftItems(out string[] leftValue, out string[] leftText) {
            leftValue = this.lItemValue;
            leftText = this.lItemText;
        }
        #endregion

        #region private methods
        #region Javascript functions and their register methods
        /// <summary>
        /// The generated save routine copies both lists into the hidden fields before a postback.
        /// Every move or include script calls it last, because DataBindLeftItems and
        /// DataBindRightItems read only these fields and never the select elements.
        /// </summary>
        private void Register_SaveToHiddenFields() {
            // The block key includes ClientID, so several instances on one page each get their own
            // functions. Page_Load and OnPreRender both call this, and the check keeps it to one
            // registration.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("SaveToHiddenFields"+this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>\n");
                scriptCode.Append("	function SaveToHiddenFields"+this.ClientID+"()\n");
                scriptCode.Append("	{\n");
                scriptCode.Append("		var optionIndex;\n");
                scriptCode.Append("		var leftListBoxStringText, leftListBoxStringValue, rightListBoxStringText, rightListBoxStringValue;\n\n");

                //copy right listbox options into hidden fields
                scriptCode.Append("		rightListBoxStringText = \"\";\n");
                scriptCode.Append("		rightListBoxStringValue = \"\";\n");
                // The fields are cleared first, so an empty list posts "" and not its old
                // contents.
                scriptCode.Append("		document.forms[0]." + this.rightListBoxText.ClientID + ".value = rightListBoxStringText;\n");
                scriptCode.Append("		document.forms[0]." + this.rightListBoxValue.ClientID + ".value = rightListBoxStringValue;\n\n");

                // The delimiter is added after every option, and substr drops the last one. An
                // empty list gives "" after substr. An option text containing the delimiter splits
                // into two entries on the server.
                scriptCode.Append("		for (optionIndex = 0; optionIndex < document.forms[0]." + this.rightListBox.ClientID + ".length; optionIndex++)\n");
                scriptCode.Append("		{\n");
                scriptCode.Append("			rightListBoxStringText = rightListBoxStringText + document.forms[0]." 
                    + this.rightListBox.ClientID 
                    + ".options[optionIndex].text + \"" 
                    + this.delimiter[0].ToString() + "\";\n");
                scriptCode.Append("			rightListBoxStringValue = rightListBoxStringValue + document.forms[0]." 
                    +       this.rightListBox.ClientID 
                    + ".options[optionIndex].value + \"" 
                    + this.delimiter[0].ToString() + "\";\n");
                scriptCode.Append("		}\n\n");
                scriptCode.Append("		document.forms[0]." 
                    + this.rightListBoxText.ClientID 
                    + ".value = rightListBoxStringText.substr(0, rightListBoxStringText.length - 1);\n");
                scriptCode.Append("		document.forms[0]." 
                    +           this.rightListBoxValue.ClientID 
                    + ".value = rightListBoxStringValue.substr(0, rightListBoxStringValue.length - 1);\n\n");

                //copy left listbox options into hidden fields
                scriptCode.Append("		leftListBoxStringText = \"\";\n");
                scriptCode.Append("		leftListBoxStringValue = \"\";\n\n");
                // Without a visible left list, the left hidden fields are not written, so they
                // keep their previous content.
                if (bLeftListBox) {
                    scriptCode.Append("		document.forms[0]." 
                        + this.leftListBoxText.ClientID 
                        + ".value = leftListBoxStringText;\n");
                    scriptCode.Append("		document.forms[0]." 
                        + this.leftListBoxValue.ClientID 
                        + ".value = leftListBoxStringValue;\n");

                    scriptCode.Append("		for (optionIndex = 0; optionIndex < document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".length; optionIndex++)\n");
                    scriptCode.Append("		{\n");
                    scriptCode.Append("			leftListBoxStringText = leftListBoxStringText + document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".options[optionIndex].text + \"" 
                        + this.delimiter[0].ToString() 
                        + "\";\n");
                    scriptCode.Append("			leftListBoxStringValue = leftListBoxStringValue + document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".options[optionIndex].value + \"" 
                        + this.delimiter[0].ToString() 
                        + "\";\n");
                    scriptCode.Append("		}\n\n");
                    scriptCode.Append("		document.forms[0]." 
                        + this.leftListBoxText.ClientID 
                        + ".value = leftListBoxStringText.substr(0, leftListBoxStringText.length - 1);\n");
                    scriptCode.Append("		document.forms[0]." 
                        + this.leftListBoxValue.ClientID 
                        + ".value = leftListBoxStringValue.substr(0, leftListBoxStringValue.length - 1);\n\n");
                }
                scriptCode.Append("  }\n");
                scriptCode.Append("</script>");

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "SaveToHiddenFields"+this.ClientID, scriptCode.ToString());
            }
        }

        /// <summary>
        /// Selects the first option in each non-empty list when none is selected, so Include and
        /// Exclude always have a target after the list contents change.
        /// </summary>
        private void Register_SetSelectedIndexScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("SetSelectedIndex"+this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>");
                scriptCode.Append("  function SetSelectedIndex" + this.ClientID + "()");
                scriptCode.Append("  {");
                scriptCode.Append("		var selectedIndex;");

                //make sure left list box is selected
                scriptCode.Append("		selectedIndex = document.forms[0]." 
                    + this.leftListBox.ClientID 
                    + ".selectedIndex; ");
                scriptCode.Append("		if ( (document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".length > 0) && (selectedIndex < 0)) ");
                scriptCode.Append("		{");
                scriptCode.Append("			document.forms[0]." 
                    +           this.leftListBox.ClientID 
                    + ".selectedIndex = 0;");
                scriptCode.Append("		}");

                //make sure right list box is selected
                scriptCode.Append("		selectedIndex = document.forms[0]." 
                    + this.rightListBox.ClientID 
                    + ".selectedIndex; ");

                scriptCode.Append("		if ( (document.forms[0]." 
                    +           this.rightListBox.ClientID 
                    + ".length > 0) && (selectedIndex < 0)) ");

                scriptCode.Append("		{");
                scriptCode.Append("			document.forms[0]." 
                    +           this.rightListBox.ClientID 
                    + ".selectedIndex = 0;");
                scriptCode.Append("		}");

                scriptCode.Append("  }");
                scriptCode.Append("</script>");

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "SetSelectedIndex" + this.ClientID, scriptCode.ToString());
            }
        }

        /// <summary>
        /// The restore routine empties both lists and refills them from the restore fields written
        /// by construct_listBoxes. It then saves, reselects and re-validates, so the hidden fields,
        /// the selection and the count label all match the defaults.
        /// </summary>
        private void Register_RestoreDefaultsScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("RestoreDefaults"+this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>");
                scriptCode.Append("  function restoreDefaults" + this.ClientID + "()");
                scriptCode.Append("  {");
                scriptCode.Append("    var defaultLeftTextString, defaultLeftValueString, defaultRightTextString, defaultRightValueString;");
                scriptCode.Append("    var defaultLeftTextArray, defaultLeftValueArray, defaultRightTextArray, defaultRightValueArray;");

                //clear left list box
                scriptCode.Append("		if (document.forms[0]." + this.leftListBox.ClientID + ".length > 0)");
                scriptCode.Append("    {");
                scriptCode.Append("      while(document.forms[0]." + this.leftListBox.ClientID + ".length > 0)");
                scriptCode.Append("      {");
                // Setting options[0] to null removes that option, so the loop empties the list one
                // by one from the front.
                scriptCode.Append("        document.forms[0]." + this.leftListBox.ClientID + ".options[0] = null;");
                scriptCode.Append("      }");
                scriptCode.Append("    }");

                //clear right list box
                scriptCode.Append("		if (document.forms[0]." + this.rightListBox.ClientID + ".length > 0)");
                scriptCode.Append("    {");
                scriptCode.Append("      while(document.forms[0]." + this.rightListBox.ClientID + ".length > 0)");
                scriptCode.Append("      {");
                scriptCode.Append("        document.forms[0]." + this.rightListBox.ClientID + ".options[0] = null;");
                scriptCode.Append("      }");
                scriptCode.Append("    }");

                //read in left default items
                scriptCode.Append("    defaultLeftTextString = document.forms[0]." + this.restoreDefaultsLeftText.ClientID + ".value;");
                scriptCode.Append("    defaultLeftValueString = document.forms[0]." + this.restoreDefaultsLeftValue.ClientID + ".value;");
                scriptCode.Append("    defaultLeftTextArray  = defaultLeftTextString.split(\"" + this.delimiter[0].ToString() + "\");");
                scriptCode.Append("    defaultLeftValueArray  = defaultLeftValueString.split(\"" + this.delimiter[0].ToString() + "\");");
                scriptCode.Append("    for(var leftItemCount=0; leftItemCount<defaultLeftTextArray.length; leftItemCount++)");
                scriptCode.Append("    {");
                // FormatUnwantedHTML decodes entities in the escaped restore text before it is
                // shown. An entry is added only when both its text and value are non-empty, so a
                // trailing or doubled delimiter adds nothing.
                scriptCode.Append("      var text  = FormatUnwantedHTML" + this.ClientID + "(defaultLeftTextArray[leftItemCount]);");
                scriptCode.Append("      var value = defaultLeftValueArray[leftItemCount];");
                scriptCode.Append("      if (text != \"\" && value != \"\")");
                scriptCode.Append("      {");
                scriptCode.Append("        document.forms[0]." 
                    +           this.leftListBox.ClientID 
                    + ".options[document.forms[0]." 
                    +       this.leftListBox.ClientID + ".length] = new Option(text, value, false, false);");
                scriptCode.Append("		  document.forms[0]." 
                    + this.leftListBox.ClientID 
                    + ".options[document.forms[0]." 
                    + this.leftListBox.ClientID + ".length - 1].setAttribute('title',text);\n\n");   
                scriptCode.Append("      }");
                scriptCode.Append("    }");

                //read in right default items
                scriptCode.Append("    defaultRightTextString = document.forms[0]." + this.restoreDefaultsRightText.ClientID + ".value;");
                scriptCode.Append("    defaultRightValueString = document.forms[0]." + this.restoreDefaultsRightValue.ClientID + ".value;");
                scriptCode.Append("    defaultRightTextArray  = defaultRightTextString.split(\"" + this.delimiter[0].ToString() + "\");");
                scriptCode.Append("    defaultRightValueArray  = defaultRightValueString.split(\"" + this.delimiter[0].ToString() + "\");");
                scriptCode.Append("    for(var rightItemCount=0; rightItemCount<defaultRightTextArray.length; rightItemCount++)");
                scriptCode.Append("    {");
                scriptCode.Append("      var text  = FormatUnwantedHTML" + this.ClientID + "(defaultRightTextArray[rightItemCount]);");
                scriptCode.Append("      var value = defaultRightValueArray[rightItemCount];");
                // Keeps Language and DirectPrintingJobHoldStatus off the default list.
                scriptCode.Append("     if(value==\"Language\"||value==\"DirectPrintingJobHoldStatus\") ");
                scriptCode.Append("      continue;");
                scriptCode.Append("      if (text != \"\" && value != \"\")");
                scriptCode.Append("      {");
                scriptCode.Append("        document.forms[0]." 
                    +           this.rightListBox.ClientID 
                    + ".options[document.forms[0]." + this.rightListBox.ClientID 
                    + ".length] = new Option(text, value, false, false);");
                scriptCode.Append("		  document.forms[0]." 
                    + this.rightListBox.ClientID + ".options[document.forms[0]." 
                    + this.rightListBox.ClientID + ".length - 1].setAttribute('title',text);\n\n");   
                scriptCode.Append("      }");
                scriptCode.Append("    }");
                // Saving must come before validation, so the posted fields match what the count
                // label shows.
                scriptCode.Append("		SaveToHiddenFields" + this.ClientID + "();");
                scriptCode.Append("		SetSelectedIndex" + this.ClientID + "();\n\n");
                scriptCode.Append("    " + this.ValidateFuncName + "();\n");
                scriptCode.Append("  }");
                scriptCode.Append("</script>");

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "RestoreDefaults" + this.ClientID, scriptCode.ToString());
            }
            this.restoreDefaultsFunction = "restoreDefaults" + this.ClientID + "();";
        }
       
        /// <summary>
        /// Browser helper that turns a fixed set of HTML entities back into characters before texts
        /// are copied into new options. The plain string replacements change only the first match,
        /// while the regex forms replace a value given as a pattern.
        /// </summary>
        private void Register_FormatUnwantedHTMLScript()
        {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("FormatUnwantedHTML" + this.ClientID))
            {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();
                scriptCode.Append("<script language='JavaScript' type='text/javascript'>");
                scriptCode.Append("  function FormatUnwantedHTML" + this.ClientID + "(stringText)");
                scriptCode.Append("  {");
                scriptCode.Append("return stringText.replace('&amp;','&').replace('&lt;', '<' ).replace('&quot;', '\"').replace('&gt;', '>').replace('&apos;',/'/g).replace('&nbsp;', ' ').replace('&#43;', '+').replace('&#32;', ' ').replace('&#33;', '!').replace('&#36;', '$').replace('&#37;', '%').replace('&#39;', /'/g).replace('&#40;', '(').replace('&#41;', ')').replace('&#42;', '*').replace('&#44;', ',').replace('&#45;', '-').replace('&#46;', '.').replace('&#47;', /\\//g);");
                scriptCode.Append("  }");
                scriptCode.Append("</script>");

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "FormatUnwantedHTML" + this.ClientID, scriptCode.ToString());
            }
        }

        /// <summary>
        /// Moves each selected right-list item one place up by swapping its text, value and title
        /// with the item above. Scanning from the top lets adjacent selected items move together.
        /// </summary>
        private void Register_MoveUpScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("MoveUp"+this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>");
                scriptCode.Append("	function moveUp" + this.ClientID + "()");
                scriptCode.Append("	{");
                scriptCode.Append("		var text, value, selectedIndex,i;");
                scriptCode.Append("		i = 0;");
                scriptCode.Append("		while ( i < document.forms[0]." + this.rightListBox.ClientID + ".length)");
                scriptCode.Append("		{");
                scriptCode.Append("			if (document.forms[0]." + this.rightListBox.ClientID + ".options[i].selected)");
                scriptCode.Append("			{");
                scriptCode.Append("				selectedIndex = i;");
                // A selected item at index 0 stops the whole loop, so if the first item is
                // selected, nothing moves.
                scriptCode.Append("				if (selectedIndex > 0)");
                scriptCode.Append("				{");
                scriptCode.Append("					text  = FormatUnwantedHTML" + this.ClientID + "(document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex].text);");
                scriptCode.Append("					value = document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex].value;");
                scriptCode.Append("					document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex].value = document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex - 1].value;");
                scriptCode.Append("					document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex].text  =  FormatUnwantedHTML" + this.ClientID + "(document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex - 1].text);");
                scriptCode.Append("		            document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex].setAttribute('title',document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex].text);\n\n");  
                scriptCode.Append("					document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex - 1].value = value;");
                scriptCode.Append("					document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex - 1].text  = text;");
                scriptCode.Append("		            document.forms[0]." + this.rightListBox.ClientID + ".options[selectedIndex - 1].setAttribute('title',text);\n\n");  
                // Selection moves with the item, so the next loop pass, at i+1, does not see this
                // item selected again.
                scriptCode.Append("					document.forms[0]." + this.rightListBox.ClientID + ".options[i-1].selected = true;");
                scriptCode.Append("					document.forms[0]." + this.rightListBox.ClientID + ".options[i].selected = false;");
                scriptCode.Append("				}");
                scriptCode.Append("				else ");
                scriptCode.Append("				{");
                scriptCode.Append("					break;");
                scriptCode.Append("				}");
                scriptCode.Append("			}");
                scriptCode.Append("			i = i + 1;");
                scriptCode.Append("		}");
                scriptCode.Append("		SaveToHiddenFields"+this.ClientID+"();");
                scriptCode.Append("  }");
                scriptCode.Append("</script>");

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "MoveUp" + this.ClientID, scriptCode.ToString());
            }
            this.moveUpFunction = "moveUp" + this.ClientID + "();";
        }

        /// <summary>
        /// Moves the selected right-list items to the top in their current order. selectedItemCount
        /// is the next slot, so the third selected item lands at index 2.
        /// </summary>
        private void Register_MoveTopScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("MoveTop" + this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>\r\n");
                scriptCode.Append("	function moveTop" + this.ClientID + "()\r\n");
                scriptCode.Append("	{\r\n");
                scriptCode.Append("	var rightList = document.getElementById('" + this.rightListBox.ClientID + "');\n");
                scriptCode.Append("	var listCount = rightList.options.length;");
                scriptCode.Append("	var selectedItemCount = 0;\n");
                scriptCode.Append("    for (var count = 0; count < listCount; count++) {\n");
                scriptCode.Append("        if (rightList.options[count].selected == true) {\n");
                scriptCode.Append("            var newOption = document.createElement('option');\n");
                scriptCode.Append("            newOption.value = rightList.options[count].value;\n");
                scriptCode.Append("            newOption.text = rightList.options[count].text;\n");
                scriptCode.Append("            newOption.selected = true;\n");
                scriptCode.Append("		    newOption.setAttribute('title',FormatUnwantedHTML" + this.ClientID + "(rightList.options[count].text));\n");
                // The two-argument remove/add calls use the standard DOM signatures. In the catch
                // path, the fallback add with one argument appends to the end instead of the top.
                scriptCode.Append("            try {\n");
                scriptCode.Append("               rightList.remove(count, null);\n");
                scriptCode.Append("		      rightList.add(newOption, selectedItemCount); //Standard\n");
                scriptCode.Append("		      selectedItemCount ++;\n");
                scriptCode.Append("	        }catch(error) { \n");
                scriptCode.Append("                 rightList.remove(count);\n");
                scriptCode.Append("                 rightList.add(newOption); // IE only\n");
                scriptCode.Append("		       }\n");
                scriptCode.Append("        }\n");
                scriptCode.Append("    }\n");
                scriptCode.Append("     rightList.scrollTop =0;\n");
                scriptCode.Append("		SaveToHiddenFields" + this.ClientID + "();\r\n");
                scriptCode.Append("  }\r\n");
                scriptCode.Append("</script>\r\n");

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "MoveTop" + this.ClientID, scriptCode.ToString());
            }
            this.moveTopFunction = "moveTop" + this.ClientID + "();";
        }

        /// <summary>
        /// Moves each selected item down one place. The scan runs from the bottom, so a run of
        /// selected items moves without one item overwriting the next.
        /// </summary>
        private void Register_MoveDownScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("MoveDown"+this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>");
                scriptCode.Append("		function moveDown" + this.ClientID + "()");
                scriptCode.Append("		{");
                scriptCode.Append("			var text, value, selectedIndex,i;");
                scriptCode.Append("			i = document.forms[0]." + this.rightListBox.ClientID + ".length-1;");
                scriptCode.Append("			while (i >=0)");
                scriptCode.Append("			{");
                scriptCode.Append("				var rightList = document.getElementById('" + this.rightListBox.ClientID + "');\n");
                scriptCode.Append("				if (rightList.options[i].selected)");
                scriptCode.Append("				{");
                scriptCode.Append("					selectedIndex = i;");
                // A selected last item stops the loop, as in moveUp, so nothing below it moves.
                scriptCode.Append("					if (selectedIndex < rightList.length - 1)");
                scriptCode.Append("					{");
                scriptCode.Append("						text  =FormatUnwantedHTML" + this.ClientID + "( rightList.options[selectedIndex].text);");
                scriptCode.Append("						value = rightList.options[selectedIndex].value;");
                scriptCode.Append("						rightList.options[selectedIndex].text  = FormatUnwantedHTML" + this.ClientID + "(rightList.options[selectedIndex + 1].text);");
                scriptCode.Append("						rightList.options[selectedIndex].value = rightList.options[selectedIndex + 1].value;");
                scriptCode.Append("		                rightList.options[selectedIndex].setAttribute('title',FormatUnwantedHTML" + this.ClientID + "(rightList.options[selectedIndex].text));\n\n");  
                scriptCode.Append("						rightList.options[selectedIndex + 1].text  = text;");
                scriptCode.Append("						rightList.options[selectedIndex + 1].value = value;");
                scriptCode.Append("		                rightList.options[selectedIndex + 1].setAttribute('title',text);\n\n");  
                scriptCode.Append("						rightList.options[selectedIndex+1].selected = true;");
                scriptCode.Append("						rightList.options[selectedIndex].selected = false;");
                scriptCode.Append("					}");
                scriptCode.Append("					else ");
                scriptCode.Append("					{");
                scriptCode.Append("						break;");
                scriptCode.Append("					}");
                scriptCode.Append("				}");
                scriptCode.Append("				i = i - 1;");
                scriptCode.Append("			}");
                scriptCode.Append("			SaveToHiddenFields" + this.ClientID + "();");
                scriptCode.Append("		}");
                scriptCode.Append("</script>");

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "MoveDown" + this.ClientID, scriptCode.ToString());
            }
            this.moveDownFunction = "moveDown" + this.ClientID + "();";
        }

        /// <summary>
        /// Appends each selected item to the end. After removing it, count and listCount both go
        /// down by one, so the option that slid into this index is checked, and the appended copy
        /// is not reached again.
        /// </summary>
        private void Register_MoveBottomScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("MoveBottom" + this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>");
                scriptCode.Append("	function moveBottom" + this.ClientID + "()");
                scriptCode.Append("	{");
                scriptCode.Append("	var rightList = document.getElementById('" + this.rightListBox.ClientID + "');\n");
                scriptCode.Append("	var listCount = rightList.options.length;");
                scriptCode.Append("    for (var count = 0; count < listCount; count++) {\n");
                scriptCode.Append("      if (rightList.options[count].selected == true) {\n");
                scriptCode.Append("        var newOption = document.createElement('option');\n");
                scriptCode.Append("        newOption.value = rightList.options[count].value;\n");
                scriptCode.Append("        newOption.text = FormatUnwantedHTML" + this.ClientID + "(rightList.options[count].text);\n");
                scriptCode.Append("        newOption.selected = true;\n");
                scriptCode.Append("		newOption.setAttribute('title',FormatUnwantedHTML" + this.ClientID + "(rightList.options[count].text));\n");
                scriptCode.Append("        rightList.remove(count);\n");
                scriptCode.Append("        rightList.add(newOption); // IE only\n");
                scriptCode.Append("        count--;\n");
                scriptCode.Append("        listCount--;\n");
                scriptCode.Append("      }\n");
                scriptCode.Append("    }\n");
                scriptCode.Append("    if(rightList.options.length > 0)\n");
                scriptCode.Append("    {\n");
                // Assumes about 15 pixels per option, which is enough to scroll to the end.
                scriptCode.Append("    rightList.scrollTop = rightList.options.length * 15;\n");
                scriptCode.Append("    }\n");
                scriptCode.Append("		SaveToHiddenFields" + this.ClientID + "();");
                scriptCode.Append("  }");
                scriptCode.Append("</script>");
                
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "MoveBottom" + this.ClientID, scriptCode.ToString());
            }
            this.moveBottomFunction = "moveBottom" + this.ClientID + "();";
        }

        /// <summary>
        /// Moves the selected left items to the end of the right list, then keeps a selection near
        /// the old position. The validate call after each move can stop the loop once the maximum
        /// is reached.
        /// </summary>
        private void Register_IncludeScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("Include"+this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>\n");
                scriptCode.Append("  function include" + this.ClientID + "()\n");
                scriptCode.Append("  {\n");
                scriptCode.Append("		var text, value, selectedIndex,i;\n\n");
                scriptCode.Append("		if (document.forms[0]." + this.leftListBox.ClientID + ".length > 0)\n");
                scriptCode.Append("		{\n");
                scriptCode.Append("			i = 0;\n");
                scriptCode.Append("			while (i<document.forms[0]." + this.leftListBox.ClientID + ".length)\n");
                scriptCode.Append("			{\n");
                scriptCode.Append("				if (document.forms[0]." + this.leftListBox.ClientID + ".options[i].selected )\n");
                scriptCode.Append("				{\n");
                scriptCode.Append("					selectedIndex = i;\n");
                scriptCode.Append("					value = document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".options[selectedIndex].value;\n");
                scriptCode.Append("					text  = FormatUnwantedHTML" 
                        +           this.ClientID
                        +           "(document.forms[0]." 
                        +           this.leftListBox.ClientID 
                        +           ".options[selectedIndex].text);\n");
                scriptCode.Append("					document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".options[selectedIndex] = null;\n");
                scriptCode.Append("					document.forms[0]." 
                        + this.rightListBox.ClientID 
                        + ".options[document.forms[0]." 
                        +   this.rightListBox.ClientID 
                        + ".length] = new Option(text, value, false, false);\n\n");
                scriptCode.Append("					document.forms[0]." 
                        + this.rightListBox.ClientID + ".options[document.forms[0]." 
                        + this.rightListBox.ClientID + ".length -1].setAttribute('title',text);\n\n"); 
                // Validation runs after each single move, so a maximum of 3 lets at most 3 items
                // through, even if more were selected.
                scriptCode.Append("					if (" 
                        + ValidateFuncName + "() == false)\n");
                scriptCode.Append("						break;\n\n");
                // The removal shifts the later options down, so i is stepped back to recheck the
                // same index.
                scriptCode.Append("					i = i - 1;\n");
                scriptCode.Append("				}\n\n");
                scriptCode.Append("				i = i + 1;\n");
                scriptCode.Append("			}\n\n");
                scriptCode.Append("			i = document.forms[0]." + this.leftListBox.ClientID + ".length;\n\n");
                // When the removed item was last, the new last item is selected; otherwise the
                // item that took its place is selected.
                scriptCode.Append("			if (selectedIndex >= i)\n");
                scriptCode.Append("			{\n");
                scriptCode.Append("				if (i > 0)\n");
                scriptCode.Append("				{\n");
                scriptCode.Append("					document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".options[i - 1].selected = true;\n");
                scriptCode.Append("				}\n");
                scriptCode.Append("			}\n");
                scriptCode.Append("			else\n");
                scriptCode.Append("			{\n");
                scriptCode.Append("				if ((i > 0) && (selectedIndex >= 0 ))\n");
                scriptCode.Append("				{\n");
                scriptCode.Append("					document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".options[selectedIndex].selected = true;\n");
                scriptCode.Append("				}\n");
                scriptCode.Append("			}\n\n");

                scriptCode.Append("			SaveToHiddenFields" + this.ClientID + "();\n");
                scriptCode.Append("			SetSelectedIndex" + this.ClientID + "();\n");
                scriptCode.Append("		}\n");
                scriptCode.Append("	}\n");
                scriptCode.Append("</script>\n\n");

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "Include" + this.ClientID, scriptCode.ToString());
            }
            this.includeFunction = "include" + this.ClientID + "();";
        }

        /// <summary>
        /// Moves all left items to the right list, front first, stopping when the validation
        /// function reports the maximum reached.
        /// </summary>
        private void Register_IncludeAllScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("IncludeAll"+this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>\n");
                scriptCode.Append("  function includeAll" + this.ClientID + "()\n");
                scriptCode.Append("  {\n");
                scriptCode.Append("    var text, value;\n\n");
                scriptCode.Append("		if (document.forms[0]." + this.leftListBox.ClientID + ".length > 0)\n");
                scriptCode.Append("    {\n");
                scriptCode.Append("      while(document.forms[0]." + this.leftListBox.ClientID + ".length > 0)\n");
                scriptCode.Append("      {\n");
                scriptCode.Append("        value = document.forms[0]." + this.leftListBox.ClientID + ".options[0].value;\n");
                scriptCode.Append("        text  = FormatUnwantedHTML" + this.ClientID + "(document.forms[0]." + this.leftListBox.ClientID + ".options[0].text);\n\n");
                scriptCode.Append("        document.forms[0]." + this.leftListBox.ClientID + ".options[0] = null;\n");
                scriptCode.Append("        document.forms[0]." 
                        + this.rightListBox.ClientID 
                        + ".options[document.forms[0]." 
                        + this.rightListBox.ClientID 
                        + ".length] = new Option(text, value, false, false);\n\n");
                scriptCode.Append("        document.forms[0]." 
                        + this.rightListBox.ClientID 
                        + ".options[document.forms[0]." 
                        + this.rightListBox.ClientID 
                        + ".length -1].setAttribute('title',text);\n\n"); 
                scriptCode.Append("		if (" 
                        + ValidateFuncName + "() == false)\n");
                scriptCode.Append("			break;\n\n");
                scriptCode.Append("      }\n\n");
                scriptCode.Append("	   SaveToHiddenFields" + this.ClientID + "();\n");
                scriptCode.Append("    }\n\n");
                scriptCode.Append("	 SetSelectedIndex" + this.ClientID + "();\n");
                scriptCode.Append("  }\n");
                scriptCode.Append("</script>\n\n");
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "IncludeAll" + this.ClientID, scriptCode.ToString());
            }
            this.includeAllFunction = "includeAll" + this.ClientID + "();";
        }

        /// <summary>
        /// The loop moves the selected right items back to the end of the left list. count-- after
        /// each move rechecks the index that the next option slid into. Unlike include, no maximum
        /// is checked, because removing items cannot exceed it.
        /// </summary>
        private void Register_ExcludeScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("Exclude" + this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();
                scriptCode.Append("<script language='JavaScript' type='text/javascript'>\n");
                scriptCode.Append("  function exclude" + this.ClientID + "()\n");
                scriptCode.Append("	{\n");
                scriptCode.Append("	var srcList = document.getElementById('" + this.rightListBox.ClientID + "');\n");
                scriptCode.Append("	var destList = document.getElementById('" + this.leftListBox.ClientID + "');\n");
                scriptCode.Append("    for (var count = 0; count < srcList.options.length; count++) {\n");
                scriptCode.Append("      if (srcList.options[count].selected == true) {\n");
                scriptCode.Append("        var newOption = document.createElement('option');\n");
                scriptCode.Append("        newOption.value = srcList.options[count].value;\n");
                scriptCode.Append("        newOption.text = FormatUnwantedHTML" + this.ClientID + "(srcList.options[count].text);\n");
                scriptCode.Append("		newOption.setAttribute('title',FormatUnwantedHTML" + this.ClientID + "(srcList.options[count].text));\n");
                scriptCode.Append("        try {\n");
                // The new option is added before the old one is removed; the catch path repeats
                // this with the one-argument calls.
                scriptCode.Append("          destList.add(newOption, null); //Standard\n");
                scriptCode.Append("               srcList.remove(count, null);\n");
                scriptCode.Append("	        }catch(error) { \n");
                scriptCode.Append("                 destList.add(newOption); // IE only\n");
                scriptCode.Append("                 srcList.remove(count);\n");
                scriptCode.Append("		       }\n");
                scriptCode.Append("        count--;\n");
                scriptCode.Append("		}\n");
                scriptCode.Append("	}\n");
                scriptCode.Append("			SaveToHiddenFields" + this.ClientID + "();\n");
                scriptCode.Append("			SetSelectedIndex" + this.ClientID + "();\n");
                scriptCode.Append("			" + this.ValidateFuncName + "();\n");
                scriptCode.Append("}\n");
                scriptCode.Append("</script>\n\n");
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "Exclude" + this.ClientID, scriptCode.ToString());
            }

            this.excludeFunction = "exclude" + this.ClientID + "();";
        }

        /// <summary>
        /// Moves right items back to the left from the front, while more than
        /// numRightListBoxElements remain. That number is written into the script as a literal, so
        /// the first N items in order stay. For example, with "2" and 5 items, 3 move.
        /// </summary>
        private void Register_ExcludeAllScript() {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("ExcludeAll" + this.ClientID)) {
                System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

                scriptCode.Append("<script language='JavaScript' type='text/javascript'>\n");
                scriptCode.Append("  function excludeAll" + this.ClientID + "()\n");
                scriptCode.Append("  {\n");
                scriptCode.Append("    var text, value;\n\n");
                scriptCode.Append("		if (document.forms[0]." + this.rightListBox.ClientID + ".length  > " 
                        + this.numRightListBoxElements
                        + ")\n");
                scriptCode.Append("    {\n");
                scriptCode.Append("      while(document.forms[0]." 
                        + this.rightListBox.ClientID 
                        + ".length  > " + this.numRightListBoxElements + ")\n");
                scriptCode.Append("      {\n");
                scriptCode.Append("        value = document.forms[0]." 
                        + this.rightListBox.ClientID 
                        + ".options[0].value;\n");
                scriptCode.Append("        text  = FormatUnwantedHTML" + this.ClientID + "(document.forms[0]." 
                        + this.rightListBox.ClientID + ".options[0].text);\n\n");
                scriptCode.Append("        document.forms[0]." 
                        + this.rightListBox.ClientID + ".options[0] = null;\n");
                scriptCode.Append("        document.forms[0]." 
                        + this.leftListBox.ClientID + ".options[document.forms[0]." 
                        + this.leftListBox.ClientID + ".length] = new Option(text, value, false, false);\n\n");
                scriptCode.Append("		  document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".options[document.forms[0]." 
                        + this.leftListBox.ClientID 
                        + ".length -1].setAttribute('title',text);\n\n"); 
                scriptCode.Append("      }\n\n");
                scriptCode.Append("		  SaveToHiddenFields" + this.ClientID + "();\n");
                scriptCode.Append("		  SetSelectedIndex" + this.ClientID + "();\n");
                scriptCode.Append("		  " + this.ValidateFuncName + "();\n");
                scriptCode.Append("    }\n");
                scriptCode.Append("  }\n");
                scriptCode.Append("</script>\n\n");

                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "ExcludeAll" + this.ClientID, scriptCode.ToString());
            }
            this.excludeAllFunction = "excludeAll" + this.ClientID + "();";
        }

        /// <summary>
        /// Registered as a startup script, unlike the other blocks, so when it runs as the page
        /// loads, the buttons and the lblItemsOfTotal label already exist.
        /// </summary>
        private void Register_EnableDisableJS() {
            System.Text.StringBuilder scriptCode = new System.Text.StringBuilder();

            if (!Page.ClientScript.IsClientScriptBlockRegistered("EnableDisable" + this.ClientID)) {
                scriptCode.Append("<script language='JavaScript' type='text/javascript'>\n");
                scriptCode.Append("  function DisableTwoListBox" + this.ClientID + "()\n");
                scriptCode.Append("  {\n");
                scriptCode.Append("      document.forms[0]." + this.rightListBox.ClientID + ".disabled = true;\n");
                scriptCode.Append("      document.forms[0]." + this.leftListBox.ClientID + ".disabled = true;\n");
                scriptCode.Append("      document.forms[0]." + this.btnInclude.ClientID + ".disabled = true;\n");
                scriptCode.Append("      document.forms[0]." + this.btnExclude.ClientID + ".disabled = true;\n");
                scriptCode.Append("      document.forms[0]." + this.btnIncludeAll.ClientID + ".disabled = true;\n");
                scriptCode.Append("      document.forms[0]." + this.btnExcludeAll.ClientID + ".disabled = true;\n");
                scriptCode.Append("	   document.forms[0]." + this.twoListBoxStatus.ClientID + ".value = \"disabled\";");
                scriptCode.Append("  }\n");
                scriptCode.Append("\n");
                scriptCode.Append("  function EnableTwoListBox" + this.ClientID + "()\n");
                scriptCode.Append("  {\n");
                scriptCode.Append("      document.forms[0]." + this.rightListBox.ClientID + ".disabled = false;\n");
                scriptCode.Append("      document.forms[0]." + this.leftListBox.ClientID + ".disabled = false;\n");
                scriptCode.Append("      document.forms[0]." + this.btnInclude.ClientID + ".disabled = false;\n");
                scriptCode.Append("      document.forms[0]." + this.btnExclude.ClientID + ".disabled = false;\n");
                scriptCode.Append("      document.forms[0]." + this.btnIncludeAll.ClientID + ".disabled = false;\n");
                scriptCode.Append("      document.forms[0]." + this.btnExcludeAll.ClientID + ".disabled = false;\n");
                scriptCode.Append("	   document.forms[0]." + this.twoListBoxStatus.ClientID + ".value = \"enabled\";");
                scriptCode.Append("  }\n");
                scriptCode.Append("\n");
                scriptCode.Append("  function " + this.ValidateFuncName + "()\n");
                scriptCode.Append("  {\n");
                // With a maximum, the validate function disables include and include-all once the
                // right count reaches it, and updates the "(n of max)" label. It also runs on
                // load. Without a maximum, it always returns true, and the label is never written.
                if (this.MaxSelections > 0) {
                    scriptCode.Append("      var nTotalItems = " + this.MaxSelections.ToString() + ";\n");
                    scriptCode.Append("      var nNumLeftItems = document.forms[0]." + this.leftListBox.ClientID + ".options.length;\n");
                    scriptCode.Append("      var nNumRightItems = document.forms[0]." + this.rightListBox.ClientID + ".options.length;\n");
                    scriptCode.Append("      var bItemsRemain = true;\n\n");
                    // The test is >=, so Include is disabled at exactly the maximum. The server
                    // check fails only above it.
                    scriptCode.Append("      if (nNumRightItems >= nTotalItems)\n");
                    scriptCode.Append("      {\n");
                    scriptCode.Append("            " + this.btnInclude.JavaScript_setDisabled() + "\n");
                    scriptCode.Append("            " + this.btnIncludeAll.JavaScript_setDisabled() + "\n");
                    scriptCode.Append("            bItemsRemain = false;\n");
                    scriptCode.Append("      }\n");
                    scriptCode.Append("      else\n");
                    scriptCode.Append("      {\n");
                    scriptCode.Append("            " + this.btnInclude.JavaScript_setEnabled() + "\n");
                    scriptCode.Append("            " + this.btnIncludeAll.JavaScript_setEnabled() + "\n");
                    scriptCode.Append("            bItemsRemain = true;\n");
                    scriptCode.Append("      }\n\n");
                    scriptCode.Append("      var lblItemsOfTotal = getO('" + this.lblItemsOfTotal.ClientID + "');\n");
                    // For example, with 3 items and a maximum of 10, the label reads "(3 of 10)",
                    // using the localized "of" text.
                    scriptCode.Append("      lblItemsOfTotal.innerHTML = \"(\" + nNumRightItems + \" " + getString("SDE_OF") + " \" + nTotalItems + \")\";\n\n");
                    scriptCode.Append("      return bItemsRemain;\n\n");
                    scriptCode.Append("  }\n\n");
                    scriptCode.Append("  AddFunctionToDocumentOnLoad(" + this.ValidateFuncName + ");\n\n");                    
                } else {
                    scriptCode.Append("      return true;\n");
                    scriptCode.Append("  }\n\n");
                }
                scriptCode.Append("</script>\n\n");

                Page.ClientScript.RegisterStartupScript(this.GetType(), "EnableDisable" + this.ClientID, scriptCode.ToString());
            }
        }

        /// <summary>
        /// The validate function name includes ClientID, so each instance calls its own function.
        /// </summary>
        private string ValidateFuncName {
            get {
                return "ValidateIncludeButtons" + this.ClientID;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the enabled state from the status field the browser posted back, so a list
        /// disabled by DisableTwoListBox in the browser stays disabled on the server after a
        /// postback. If the field is missing, the status defaults to "disabled", so a post without
        /// it hides the include and exclude buttons.
        /// </summary>
        private void setControlStatus() {
            string status = "disabled";

            // Request.Form returns null for a field that was not posted, and the check must come
            // before ToString.
            if (!(Request.Form[this.twoListBoxStatus.UniqueID] == null)) {
                status = Request.Form[this.twoListBoxStatus.UniqueID].ToString();
            }

            if (status.Equals("enabled")) {
                rightListBox.Enabled = true;
                leftListBox.Enabled = true;
                btnInclude.Visible = true;
                btnExclude.Visible = true;
                btnIncludeAll.Visible = true;
                btnExcludeAll.Visible = true;

            }
            else {
                rightListBox.Enabled = false;
                leftListBox.Enabled = false;
                btnInclude.Visible = false;
                btnExclude.Visible = false;
                btnIncludeAll.Visible = false;
                btnExcludeAll.Visible = false;
            }

        }
        /// <summary>
        /// Rebuilds the left list and the lItemText/lItemValue arrays from the posted hidden
        /// fields. A field that fails ValidateRequestData as a whole is treated as empty.
        /// </summary>
        private void DataBindLeftItems(){

            string value = "";
            string text = "";
            if (!(Request.Form[this.leftListBoxValue.UniqueID] == null) 
                && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.Form[this.leftListBoxValue.UniqueID].ToString(),MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Normaltxt)) {
                value = MimeZo.SecurityProvider.SecurityCommon.UnEscape(Request.Form[this.leftListBoxValue.UniqueID].ToString());
            }
            if (!(Request.Form[this.leftListBoxText.UniqueID] == null) 
                && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.Form[this.leftListBoxText.UniqueID].ToString(),MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Normaltxt)) {
                text = MimeZo.SecurityProvider.SecurityCommon.UnEscape(Request.Form[this.leftListBoxText.UniqueID].ToString());
            }
            // The empty test uses the text only. If the text is not empty but the value field was
            // rejected, value stays "" and splits into a single element.
            if(text.Equals(string.Empty)) {
                lItemText = new string[0];
                lItemValue = new string[0];
            }
            else {
                // Turns the two-character sequence backslash-t back into a real tab before
                // splitting.
                text = text.Replace("\\t","\t");
                lItemText = text.Split(delimiter);
                lItemValue = value.Split(delimiter);
            }

            leftListBox.Items.Clear();
            // The loop is bounded by the text count and indexes lItemValue with the same index, so
            // the two arrays are expected to hold the same number of entries.
            for (int l = 0; l < lItemText.Length; l++) {
                if (SecurityCommon.ValidateRequestData(lItemText[l], SecurityCommon.ObjectDataType.Normaltxt) 
                    && SecurityCommon.ValidateRequestData(lItemValue[l], SecurityCommon.ObjectDataType.Normaltxt)
                    ) {
                    leftListBox.Items.Add(new System.Web.UI.WebControls.ListItem(lItemText[l], lItemValue[l]));
                }
            }
            if (leftListBox.Items.Count > 0) {
                leftListBox.SelectedIndex = 0;
            }
            leftListBox.DataBind();
        }

        /// <summary>
        /// Rebuilds the right list and the rItemText/rItemValue arrays from the hidden fields that
        /// SaveToHiddenFields filled in the browser. The validator and getRightItems read these
        /// arrays, so this must run on every postback before validation.
        /// </summary>
        private void DataBindRightItems() {

            string rtext="";
            string rvalue="";
            if (!(Request.Form[this.leftListBoxText.UniqueID] == null)) {
                rtext = Request.Form[this.rightListBoxText.UniqueID].ToString();
            }
            if (!(Request.Form[this.leftListBoxValue.UniqueID] == null)) {
                rvalue = Request.Form[this.rightListBoxValue.UniqueID].ToString();
            }

            // An empty text field means nothing was selected. Both arrays are set to length zero
            // instead of being split, because splitting an empty string gives one empty element,
            // which would count as one selected item.
            if (rtext.Equals(string.Empty)) {
                rItemText = new string[0];
                rItemValue = new string[0];
            }
            else {
                rItemText = rtext.Split(delimiter);
                rItemValue = rvalue.Split(delimiter);

                // Remove Android items from list if not present in the software.
                if (!GS.gs_IsAndroidEnabled)
                {
                    var tempList = new System.Collections.Generic.List<string>(rItemValue);
                    tempList.Remove("p2_IsAndroidDeviceConnected");
                    tempList.Remove("p2_AndroidSoftwareLevel");
                    rItemValue = tempList.ToArray();
                }
            }

            rightListBox.Items.Clear();
            // Items are rebuilt only when the text and value arrays have the same length.
            // Otherwise the right list stays empty, while rItemValue still holds the posted
            // values.
            if (rItemText.Length == rItemValue.Length) {
                for (int i = 0; i < rItemText.Length; i++) {
                    // Each pair must pass ValidateRequestData. A failing pair is dropped from the
                    // list box but stays in rItemValue, so the validator's count can be higher
                    // than the number of visible items.
                    if (SecurityCommon.ValidateRequestData(rItemText[i], SecurityCommon.ObjectDataType.Normaltxt) 
                        && SecurityCommon.ValidateRequestData(rItemValue[i],SecurityCommon.ObjectDataType.Normaltxt) ) {
                        rightListBox.Items.Add(new System.Web.UI.WebControls.ListItem(rItemText[i], rItemValue[i]));
                    }
                }
                if (rightListBox.Items.Count > 0) {
                    rightListBox.SelectedIndex = 0;
                }
            }
            rightListBox.DataBind();
        }
        

        /// <summary>
        /// Order matters: the scripts are registered first, which sets the handler strings. Those
        /// strings are then attached to the buttons. Only after that are the posted lists read
        /// back, before validation runs.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {

            // A hidden control neither registers scripts nor reads posted fields, so rItemValue
            // stays null for it.
            if (!Visible) {
                return;
            }

            boxMainFoot.Visible = this.mNotesVisible;
            Register_SaveToHiddenFields();
            Register_SetSelectedIndexScript();
            Register_MoveUpScript();
            Register_MoveDownScript();
            Register_MoveTopScript();
            Register_MoveBottomScript();
            Register_IncludeScript();
            Register_IncludeAllScript();
            Register_ExcludeScript();
            Register_ExcludeAllScript();
            Register_RestoreDefaultsScript();
            Register_EnableDisableJS();
            Register_FormatUnwantedHTMLScript();

            if (bAllowNoneSelected) {
                allowNoneSelected.Value = "true";
            } else {
                allowNoneSelected.Value = "false";
            }

            // haveSequence and haveRestore are read from the left list box's attributes, so a
            // value set on these fields before Page_Load is replaced. A missing attribute gives
            // null, which hides those buttons.
            haveSequence = leftListBox.Attributes["haveSequence"];
            haveRestore = leftListBox.Attributes["haveRestore"];

            btnRestore.JavaScript = restoreDefaultsFunction;
            btnInclude.JavaScript = includeFunction;
            btnExclude.JavaScript = excludeFunction;
            btnIncludeAll.JavaScript = includeAllFunction;
            btnExcludeAll.JavaScript = excludeAllFunction;
            btnMoveUp.JavaScript = moveUpFunction;
            btnMoveDown.JavaScript = moveDownFunction;
            btnMoveTop.JavaScript = moveTopFunction;
            btnMoveBottom.JavaScript = moveBottomFunction;

            // Posted-back lists come only from the hidden fields. The list box view state is
            // replaced by these calls.
            if (IsPostBack) {
                DataBindLeftItems();
                DataBindRightItems();
                setControlStatus();
            }

            if (!Page.IsPostBack) {

                if (_strFootNote != "") {
                    boxFoot.Visible = true;
                    noteOne.Text = getString(_strFootNote);
                }
                if (_strFootNoteTwo != "") {
                    boxFoot.Visible = true;
                    noteTwo.Text = getString(_strFootNoteTwo);
                }
                if (_strFootNoteThree != "") {
                    boxFoot.Visible = true;
                    noteThree.Text = getString(_strFootNoteThree);
                }

                // DataBind runs only on the first request.
                this.DataBind();
            }
        }

        /// <summary>
        /// Registration is repeated here because properties such as MaxSelections or
        /// numRightListBoxElements may change after Page_Load. The first registration for a key
        /// wins, so values changed later do not reach scripts already registered.
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            base.OnPreRender(e);
            Register_SaveToHiddenFields();
            Register_SetSelectedIndexScript();
            Register_MoveUpScript();
            Register_MoveDownScript();
            Register_MoveTopScript();
            Register_MoveBottomScript();
            Register_IncludeScript();
            Register_IncludeAllScript();
            Register_ExcludeScript();
            Register_ExcludeAllScript();
            Register_RestoreDefaultsScript();
            Register_EnableDisableJS();
            Register_FormatUnwantedHTMLScript();

            btnRestore.JavaScript = restoreDefaultsFunction;
            btnInclude.JavaScript = includeFunction;
            btnExclude.JavaScript = excludeFunction;
            btnIncludeAll.JavaScript = includeAllFunction;
            btnExcludeAll.JavaScript = excludeAllFunction;
            btnMoveUp.JavaScript = moveUpFunction;
            btnMoveDown.JavaScript = moveDownFunction;
            btnMoveTop.JavaScript = moveTopFunction;
            btnMoveBottom.JavaScript = moveBottomFunction;

            // The title attribute shows the full text on hover when the box is narrower than the
            // text. The browser scripts set the same attribute on items they create.
            foreach (System.Web.UI.WebControls.ListItem item in leftListBox.Items) {
                item.Attributes.Add("title", item.Text);
            }
            foreach (System.Web.UI.WebControls.ListItem item in rightListBox.Items) {
                item.Attributes.Add("title", item.Text);
            }
        }

        /// <summary>
        /// Builds the layout table when the control is initialized. It assigns the fixed child IDs
        /// that the generated scripts reach through ClientID, so it must run before any script is
        /// registered. bHorizontal and FlowBoxesWidth must be set before OnInit to take effect.
        /// </summary>
        public void AddListBoxesToPanel() {

            int rowIndex = -1;
            int cellIndex = -1;

            this.tblMain.ID = "tblMain";
            this.tblMain.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            this.tblMain.CellPadding = 1;
            this.tblMain.CellSpacing = 0;
    
            if (bHorizontal) {

                //first row: listbox labels and validater
                AddRow(ref rowIndex, ref cellIndex);
                AddCell(rowIndex, ref cellIndex);
                lblLeftListBox.Type = LabelType.FormItem;
                AddControlToCell(rowIndex, cellIndex, this.lblLeftListBox);
                AddEmtpyCell(rowIndex, ref cellIndex); 
                AddCell(rowIndex, ref cellIndex);
                lblRightListBox.Type = LabelType.FormItem;
                AddControlToCell(rowIndex, cellIndex, lblRightListBox);

                lblItemsOfTotal.ID = "lblItemsOfTotal";
                AddControlToCell(rowIndex, cellIndex, lblItemsOfTotal);

                this.validRightBox.ID = "validRightBox";
                this.validRightBox.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isValidRightBox);
                this.validRightBox.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
                this.validRightBox.Text = "*";
                AddControlToCell(rowIndex, cellIndex, this.validRightBox);

                //second row: listboxes and buttons
                AddRow(ref rowIndex, ref cellIndex);
                AddCell(rowIndex, ref cellIndex);
                this.leftListBox.ID = "leftListBox";
                AddControlToCell(rowIndex, cellIndex, this.leftListBox);
                AddCell(rowIndex, ref cellIndex);

                // This sets row 1, cell 1, which in the horizontal layout is the include/exclude
                // button column.
                tblMain.Rows[1].Cells[1].VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
                tblMain.Rows[1].Cells[1].HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                tblMain.Rows[1].Cells[1].Width = 40;
                
                //add include/exclude buttons
                System.Web.UI.WebControls.Table tblIncludeExcludeButtons = new System.Web.UI.WebControls.Table();
                tblIncludeExcludeButtons.CellSpacing = 5;

                //add includeAll button
                this.btnIncludeAll.ID = "btnIncludeAll";
                this.btnIncludeAll.Action = ButtonAction.Custom;
                this.btnIncludeAll.Type = ButtonType.Image;
                this.btnIncludeAll.TypeExtendedImage = ButtonTypeExtendedImage.All_twolist_forward_arrows;
                System.Web.UI.WebControls.TableCell includeAllCell = new System.Web.UI.WebControls.TableCell();
                includeAllCell.Controls.Add(this.btnIncludeAll);
                System.Web.UI.WebControls.TableRow includeAllRow = new System.Web.UI.WebControls.TableRow();
                includeAllRow.Cells.Add(includeAllCell);
                tblIncludeExcludeButtons.Rows.Add(includeAllRow);

                //add include button
                this.btnInclude.ID = "btnInclude";
                this.btnInclude.Action = ButtonAction.Custom;
                this.btnInclude.Type = ButtonType.Image;
                this.btnInclude.TypeExtendedImage = ButtonTypeExtendedImage.Single_twolist_forward_arrow;
                System.Web.UI.WebControls.TableCell includeCell = new System.Web.UI.WebControls.TableCell();
                includeCell.Controls.Add(this.btnInclude);
                System.Web.UI.WebControls.TableRow includeRow = new System.Web.UI.WebControls.TableRow();
                includeRow.Cells.Add(includeCell);
                tblIncludeExcludeButtons.Rows.Add(includeRow);

                //add exclude button
                this.btnExclude.ID = "btnExclude";
                this.btnExclude.Action = ButtonAction.Custom;
                this.btnExclude.Type = ButtonType.Image;
                this.btnExclude.TypeExtendedImage = ButtonTypeExtendedImage.Single_twolist_backward_arrow;
                System.Web.UI.WebControls.TableCell excludeCell = new System.Web.UI.WebControls.TableCell();
                excludeCell.Controls.Add(this.btnExclude);
                System.Web.UI.WebControls.TableRow excludeRow = new System.Web.UI.WebControls.TableRow();
                excludeRow.Cells.Add(excludeCell);
                tblIncludeExcludeButtons.Rows.Add(excludeRow);

                //add excludeAll button
                this.btnExcludeAll.ID = "btnExcludeAll";
                this.btnExcludeAll.Action = ButtonAction.Custom;
                this.btnExcludeAll.Type = ButtonType.Image;
                this.btnExcludeAll.TypeExtendedImage = ButtonTypeExtendedImage.All_twolist_backward_arrow;
                System.Web.UI.WebControls.TableCell excludeAllCell = new System.Web.UI.WebControls.TableCell();
                excludeAllCell.Controls.Add(this.btnExcludeAll);
                System.Web.UI.WebControls.TableRow excludeAllRow = new System.Web.UI.WebControls.TableRow();
                excludeAllRow.Cells.Add(excludeAllCell);
                tblIncludeExcludeButtons.Rows.Add(excludeAllRow);

                AddControlToCell(rowIndex, cellIndex, tblIncludeExcludeButtons);
                AddCell(rowIndex, ref cellIndex); 
                this.rightListBox.ID = "rightListBox";
                AddControlToCell(rowIndex, cellIndex, this.rightListBox);
                AddCell(rowIndex, ref cellIndex);

                //add up/down/top/bottom buttons
                System.Web.UI.WebControls.Table upDownTopBottomSortButtons = new System.Web.UI.WebControls.Table();
                upDownTopBottomSortButtons.CellSpacing = 5;

                //--top
                this.btnMoveTop.ID = "btnMoveTop";
                this.btnMoveTop.Action = ButtonAction.Custom;
                this.btnMoveTop.Type = ButtonType.Image;
                this.btnMoveTop.TypeExtendedImage = ButtonTypeExtendedImage.Move_to_Top_forwards;
                System.Web.UI.WebControls.TableCell topCell = new System.Web.UI.WebControls.TableCell();
                topCell.Controls.Add(this.btnMoveTop);
                System.Web.UI.WebControls.TableRow topRow = new System.Web.UI.WebControls.TableRow();
                topRow.Cells.Add(topCell);
                upDownTopBottomSortButtons.Rows.Add(topRow);
                
                //-- move up
                this.btnMoveUp.ID = "btnMoveUp";
                this.btnMoveUp.Action = ButtonAction.Custom;
                this.btnMoveUp.Type = ButtonType.Image;
                this.btnMoveUp.TypeExtendedImage = ButtonTypeExtendedImage.Move_up_forwards;
                System.Web.UI.WebControls.TableCell upCell = new System.Web.UI.WebControls.TableCell();
                upCell.Controls.Add(this.btnMoveUp);
                System.Web.UI.WebControls.TableRow upRow = new System.Web.UI.WebControls.TableRow();
                upRow.Cells.Add(upCell);
                upDownTopBottomSortButtons.Rows.Add(upRow);

                //-- move down
                this.btnMoveDown.ID = "btnMoveDown";
                this.btnMoveDown.Action = ButtonAction.Custom;
                this.btnMoveDown.Type = ButtonType.Image;
                this.btnMoveDown.TypeExtendedImage = ButtonTypeExtendedImage.Move_down_forwards;
                System.Web.UI.WebControls.TableCell downCell = new System.Web.UI.WebControls.TableCell();
                downCell.Controls.Add(this.btnMoveDown);
                System.Web.UI.WebControls.TableRow downRow = new System.Web.UI.WebControls.TableRow();
                downRow.Cells.Add(downCell);
                upDownTopBottomSortButtons.Rows.Add(downRow);

                //-- move bottom
                this.btnMoveBottom.ID = "btnMoveBottom";
                this.btnMoveBottom.Action = ButtonAction.Custom;
                this.btnMoveBottom.Type = ButtonType.Image;
                this.btnMoveBottom.TypeExtendedImage = ButtonTypeExtendedImage.Move_to_Bottom_Forwards;
                System.Web.UI.WebControls.TableCell bottomCell = new System.Web.UI.WebControls.TableCell();
                bottomCell.Controls.Add(this.btnMoveBottom);
                System.Web.UI.WebControls.TableRow bottomRow = new System.Web.UI.WebControls.TableRow();
                bottomRow.Cells.Add(bottomCell);
                upDownTopBottomSortButtons.Rows.Add(bottomRow);

                AddControlToCell(rowIndex, cellIndex, upDownTopBottomSortButtons);

            } else  { //list boxes are one on top of the other

                this.tblMain.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                //add first row: left listbox label
                AddRow(ref rowIndex, ref cellIndex);
                AddEmtpyCell(rowIndex, ref cellIndex); 
                AddCell(rowIndex, ref cellIndex);
                lblLeftListBox.Type = LabelType.FormItem;
                AddControlToCell(rowIndex, cellIndex, this.lblLeftListBox);

                //add second row: add left listbox
                AddRow(ref rowIndex, ref cellIndex);
                AddEmtpyCell(rowIndex, ref cellIndex); 
                AddCell(rowIndex, ref cellIndex);
                this.leftListBox.ID = "leftListBox";
                this.leftListBox.Width = System.Web.UI.WebControls.Unit.Percentage(100);
                AddControlToCell(rowIndex, cellIndex, this.leftListBox);

                //add third row: spacer
                AddRow(ref rowIndex, ref cellIndex);
                AddEmtpyCell(rowIndex, ref cellIndex);
                
                //add fourth row: include/exclude buttons
                AddRow(ref rowIndex, ref cellIndex);
                AddEmtpyCell(rowIndex, ref cellIndex); 
                AddCell(rowIndex, ref cellIndex);

                // The table width is read at init time, so this cell width is 0 unless width was
                // set earlier.
                tblMain.Rows[rowIndex].Cells[cellIndex].Width = System.Convert.ToInt32(tblMain.Width.Value);
                tblMain.Rows[rowIndex].Cells[cellIndex].HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;

                System.Web.UI.WebControls.Table tblIncludeExcludeButtons = new System.Web.UI.WebControls.Table();
                tblIncludeExcludeButtons.CellSpacing = 5;
                System.Web.UI.WebControls.TableRow tblIncludeExcludeButtonsRow = new System.Web.UI.WebControls.TableRow();

                //add includeAll button
                this.btnIncludeAll.ID = "btnIncludeAll";
                this.btnIncludeAll.Action = ButtonAction.Custom;
                this.btnIncludeAll.Type = ButtonType.Image;
                this.btnIncludeAll.TypeExtendedImage = ButtonTypeExtendedImage.Move_to_Bottom_Forwards;
                System.Web.UI.WebControls.TableCell includeAllCell = new System.Web.UI.WebControls.TableCell();
                includeAllCell.Controls.Add(this.btnIncludeAll);
                tblIncludeExcludeButtonsRow.Cells.Add(includeAllCell);

                //add include button
                this.btnInclude.ID = "btnInclude";
                this.btnInclude.Action = ButtonAction.Custom;
                this.btnInclude.Type = ButtonType.Image;
                this.btnInclude.TypeExtendedImage = ButtonTypeExtendedImage.Move_down_forwards;
                System.Web.UI.WebControls.TableCell includeCell = new System.Web.UI.WebControls.TableCell();
                includeCell.Controls.Add(this.btnInclude);
                tblIncludeExcludeButtonsRow.Cells.Add(includeCell);

                //add exclude button
                this.btnExclude.ID = "btnExclude";
                this.btnExclude.Action = ButtonAction.Custom;
                this.btnExclude.Type = ButtonType.Image;
                this.btnExclude.TypeExtendedImage = ButtonTypeExtendedImage.Move_up_forwards;
                System.Web.UI.WebControls.TableCell excludeCell = new System.Web.UI.WebControls.TableCell();
                excludeCell.Controls.Add(this.btnExclude);
                tblIncludeExcludeButtonsRow.Cells.Add(excludeCell);

                //add excludeAll button
                this.btnExcludeAll.ID = "btnExcludeAll";
                this.btnExcludeAll.Action = ButtonAction.Custom;
                this.btnExcludeAll.Type = ButtonType.Image;
                this.btnExcludeAll.TypeExtendedImage = ButtonTypeExtendedImage.Move_to_Top_forwards;
                System.Web.UI.WebControls.TableCell excludeAllCell = new System.Web.UI.WebControls.TableCell();
                excludeAllCell.Controls.Add(this.btnExcludeAll);
                tblIncludeExcludeButtonsRow.Cells.Add(excludeAllCell);

                tblIncludeExcludeButtons.Rows.Add(tblIncludeExcludeButtonsRow);

                AddControlToCell(rowIndex, cellIndex, tblIncludeExcludeButtons);

                //add fifth row: right listbox label and validator
                AddRow(ref rowIndex, ref cellIndex);
                AddEmtpyCell(rowIndex, ref cellIndex); 
                AddCell(rowIndex, ref cellIndex);
                lblRightListBox.Type = LabelType.FormItem;
                AddControlToCell(rowIndex, cellIndex, lblRightListBox);

                lblItemsOfTotal.ID = "lblItemsOfTotal";
                AddControlToCell(rowIndex, cellIndex, lblItemsOfTotal);

                this.validRightBox.ID = "validRightBox";
                this.validRightBox.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.isValidRightBox);
                this.validRightBox.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
                this.validRightBox.Text = "*";
                AddControlToCell(rowIndex, cellIndex, this.validRightBox);

                //add sixth row: right listbox and up/down/top/bottom

                AddRow(ref rowIndex, ref cellIndex);
                AddEmtpyCell(rowIndex, ref cellIndex); 
                AddCell(rowIndex, ref cellIndex);
                this.rightListBox.ID = "rightListBox";
                this.rightListBox.Width = System.Web.UI.WebControls.Unit.Percentage(100);
                AddControlToCell(rowIndex, cellIndex, this.rightListBox);
                AddCell(rowIndex, ref cellIndex);

               
                System.Web.UI.WebControls.Table upDownTopBottomSortButtons = new System.Web.UI.WebControls.Table();
                tblIncludeExcludeButtons.CellSpacing = 5;

                //--move top
                this.btnMoveTop.ID = "btnMoveTop";
                this.btnMoveTop.Action = ButtonAction.Custom;
                this.btnMoveTop.Type = ButtonType.Image;
                this.btnMoveTop.TypeExtendedImage = ButtonTypeExtendedImage.Move_to_Top_forwards;
                System.Web.UI.WebControls.TableCell topCell = new System.Web.UI.WebControls.TableCell();
                topCell.Controls.Add(this.btnMoveTop);
                System.Web.UI.WebControls.TableRow topRow = new System.Web.UI.WebControls.TableRow();
                topRow.Cells.Add(topCell);
                upDownTopBottomSortButtons.Rows.Add(topRow);

                //-- move up
                this.btnMoveUp.ID = "btnMoveUp";
                this.btnMoveUp.Action = ButtonAction.Custom;
                this.btnMoveUp.Type = ButtonType.Image;
                this.btnMoveUp.TypeExtendedImage = ButtonTypeExtendedImage.Move_up_forwards;
                System.Web.UI.WebControls.TableCell upCell = new System.Web.UI.WebControls.TableCell();
                upCell.Controls.Add(this.btnMoveUp);
                System.Web.UI.WebControls.TableRow upRow = new System.Web.UI.WebControls.TableRow();
                upRow.Cells.Add(upCell);
                upDownTopBottomSortButtons.Rows.Add(upRow);

                //-- move down
                this.btnMoveDown.ID = "btnMoveDown";
                this.btnMoveDown.Action = ButtonAction.Custom;
                this.btnMoveDown.Type = ButtonType.Image;
                this.btnMoveDown.TypeExtendedImage = ButtonTypeExtendedImage.Move_down_forwards;
                System.Web.UI.WebControls.TableCell downCell = new System.Web.UI.WebControls.TableCell();
                downCell.Controls.Add(this.btnMoveDown);
                System.Web.UI.WebControls.TableRow downRow = new System.Web.UI.WebControls.TableRow();
                downRow.Cells.Add(downCell);
                upDownTopBottomSortButtons.Rows.Add(downRow);

                //-- move bottom
                this.btnMoveBottom.ID = "btnMoveBottom";
                this.btnMoveBottom.Action = ButtonAction.Custom;
                this.btnMoveBottom.Type = ButtonType.Image;
                this.btnMoveBottom.TypeExtendedImage = ButtonTypeExtendedImage.Move_to_Bottom_Forwards;
                System.Web.UI.WebControls.TableCell bottomCell = new System.Web.UI.WebControls.TableCell();
                bottomCell.Controls.Add(this.btnMoveBottom);
                System.Web.UI.WebControls.TableRow bottomRow = new System.Web.UI.WebControls.TableRow();
                bottomRow.Cells.Add(bottomCell);
                upDownTopBottomSortButtons.Width = 100;
                upDownTopBottomSortButtons.Rows.Add(bottomRow);

                AddControlToCell(rowIndex, cellIndex, upDownTopBottomSortButtons);
                ((System.Web.UI.WebControls.TableCell)upDownTopBottomSortButtons.Parent).Width = 110;
            }

            // Both list boxes get 17 visible rows by default; a later Rows assignment changes
            // both.
            Rows = defaultNumRows;
            twoListPanel.Controls.Add(this.tblMain);
        }

        /// <summary>
        /// Starts a new row and resets the cell counter, so the next AddCell gives cell 0. rowIndex
        /// starts at -1, so the first row is 0.
        /// </summary>
        private void AddRow(ref int rowIndex, ref int cellIndex) {
            this.tblMain.Rows.Add(new System.Web.UI.WebControls.TableRow());
            rowIndex = rowIndex + 1;
            cellIndex = -1;
        }

        private void AddCell(int rowIndex, ref int cellIndex) {
            this.tblMain.Rows[rowIndex].Cells.Add(new System.Web.UI.WebControls.TableCell());
            cellIndex = cellIndex + 1;
        }

        private void AddControlToCell(int rowIndex, int cellIndex, System.Web.UI.Control control) {
            this.tblMain.Rows[rowIndex].Cells[cellIndex].Controls.Add(control);
        }

        /// <summary>
        /// Fills a cell with a spacer image, so the column keeps its place in the layout.
        /// </summary>
        private void AddEmtpyCell(int rowIndex, ref int cellIndex) {
            AddCell(rowIndex, ref cellIndex);
            System.Web.UI.WebControls.Image emptyImg = new System.Web.UI.WebControls.Image();
            emptyImg.ImageUrl = this.ResolveUrl("~/images/pixel_t.gif");
            AddControlToCell(rowIndex, cellIndex, emptyImg);
        }

        /// <summary>
        /// Estimates the pixel width of the longest item in 12px Arial, plus 4 percent for padding.
        /// For example, a 200 px text gives 208. An empty list returns (int)(-1 * 1.04), which is
        /// -1.
        /// </summary>
        private int MeasureListBoxWidth(System.Web.UI.WebControls.ListBox lb) {
            System.Drawing.Font MyFont = new System.Drawing.Font("Arial", 12f, System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.Bitmap theBitmap = new System.Drawing.Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Graphics theGraphics = System.Drawing.Graphics.FromImage(theBitmap);
            theGraphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
            int iRet = -1;
            System.Drawing.StringFormat Format = System.Drawing.StringFormat.GenericTypographic;
            // An unbounded layout size measures each text on one line, without wrapping.
            System.Drawing.SizeF Size = new System.Drawing.SizeF(float.MaxValue, float.MaxValue);
            foreach (System.Web.UI.WebControls.ListItem li in lb.Items) {
                iRet = System.Math.Max(iRet, (int)theGraphics.MeasureString(li.Text, MyFont, Size, Format).Width);
            }

            MyFont.Dispose();
            theGraphics.Dispose();
            theBitmap.Dispose();

            return (int)(iRet * 1.04);
        }

        /// <summary>
        /// AddListBoxesToPanel must run in OnInit, before view state and postback data load, so the
        /// dynamic list boxes and validator exist with stable IDs.
        /// </summary>
        protected override void OnInit(EventArgs e) {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
            AddListBoxesToPanel();

        }
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        ///		
        private void InitializeComponent() {

        }
        #endregion 
    }
}
