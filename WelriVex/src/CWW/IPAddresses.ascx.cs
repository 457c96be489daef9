/*
 * Lets the user choose the addresses a discovery method targets, either typed in by hand or taken
 * from an automatically retrieved CSV file, and converts between the list boxes on the page and
 * typed address objects. The list contents move between server and browser in two tab-delimited
 * hidden fields. Every Set method writes those fields, and every Get method parses them back with
 * the same "address | mask (comment)" pattern. On each postback Page_Load rebuilds whichever list
 * box the addressing-mode radio selects from those fields, so the fields, not the list box view
 * state, decide what the list holds. The import and retrieval buttons check their input and then
 * raise public events that the hosting page handles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Net;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

//Cww Lib DLL
using Obrefen.CWW.TalriraDiscoveryConst;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.SolvaNex;
using IpSubnet = Obrefen.CWW.XrxDiscoveryConst.IpSubnet;
using Obrefen.Net.Address;

namespace Obrefen.CWW
{
    public class IPAddresses : CWWBaseControl
    {
        /// <summary>
        /// Each value matches one of the two radio buttons that AddressingMode reads and writes.
        /// </summary>
        public enum IPAddressingMode
        {
            ManualUI,
            AutomaticFileImport
        }    

        /// <summary>
        /// SubnetMode stores this in view state as an int; no other code in this control reads it.
        /// </summary>
        public enum SubnetModeType
        {
            SingleIP,
            IPRange1to254,
            IPRange0to255
        }

        /// <summary>
        /// CreateChildControls fills this and the mask field below with the escaped local server
        /// address and mask.
        /// </summary>
        protected HtmlInputHidden hiddenAddLocalIPAddress;
        protected HtmlInputHidden hiddenAddLocalMask;
        /// <summary>
        /// This and the values field below hold the display texts and the values of the current
        /// address list, each entry followed by IPEntryDelimiter;
        /// FillSelectedListBoxFromHiddenFields and the Get methods read them back.
        /// </summary>
        protected HtmlInputHidden hiddenIPListBoxTexts;
        protected HtmlInputHidden hiddenIPListBoxValues;
        /// <summary>
        /// Receives "True" or "False" from OSSupportIPV6, on the first load only.
        /// </summary>
        protected HtmlInputHidden hiddenOSSupportIPV6;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox AddressingModeBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table Table1;
        protected HtmlInputRadioButton RadioManualIp;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected HtmlInputRadioButton RadioAutoIp;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxRemoteProxyMode;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledImage _ImgProxyModeTooltip;
        protected HtmlSelect proxyModes;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox ManualIPBoundBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head ManualIPBoundBoxHead;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnImport;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnExport;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table2;
        protected HtmlInputRadioButton radSingle;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected TextBox txtSingleIPAddress;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected TextBox txtSingleSubnetMask;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected TextBox txtSingleIPComment;
        protected HtmlInputRadioButton radRange;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected TextBox txtRangeIPStart;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected TextBox txtRangeIPEnd;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected TextBox txtRangeIPSubnetMask;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
        protected TextBox txtRangeIPComment;
        protected HtmlInputRadioButton radSpecifySubnet;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
        protected TextBox txtSpecifyIPAddress;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
        protected TextBox txtSpecifyIPSubnetMask;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;
        protected TextBox txtSubnetComment;
        protected HtmlInputRadioButton radChooseSubnet;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel16;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
        protected ListBox subnetListBox;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
        protected TextBox txtChooseSubnetComment;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel availNote;
        protected TableRow trAdminPasswordLabel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblSpecifyDeviceAdminPwd;
        protected TableRow trAdminPassword;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;
        protected TextBox txtCurrentDeviceAdminPwd;
        protected TableRow trAdminVerifyPassword;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel26;
        protected TextBox txtVerifyCurrentDeviceAdminPwd;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAdd;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAddLocal;
        protected System.Web.UI.WebControls.Table Table33;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel manualIPListBoxLabel;
        protected ListBox manualIPListBox;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDelete;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDeleteAll;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot ManualIPBoundBoxFoot;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note ManualIPBoundBoxFootNote;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox AutoIPBoundBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton troubleshootButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton autoImportStyledButton;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
        protected System.Web.UI.WebControls.Table Table3;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel20;
        protected TextBox txtImportFileName;
        protected System.Web.UI.WebControls.Table Table4;
        protected System.Web.UI.WebControls.Table Table5;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel21;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel22;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel retrievalStatus;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel23;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel retrievalDateStyledLabel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel24;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel linesReadStyledLabel;
        protected System.Web.UI.WebControls.Table Table6;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel25;
        protected ListBox autoIPListBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot AutoIPBoundBoxFoot;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note AutoIPBoundBoxFootNote;

        /// <summary>
        /// Backing field for NamedMethod; it stays null until a request carries a methodID query
        /// value.
        /// </summary>
        private Obrefen.CWW.CWWLib.NamedDiscMethod m_namedMethod = null;

        /// <summary>
        /// Builds the method lazily from the methodID query parameter and keeps it for the rest of
        /// this control instance. With no parameter it returns null and tries again on the next
        /// access. A value that is not an integer makes int.Parse throw FormatException.
        /// </summary>
        private Obrefen.CWW.CWWLib.NamedDiscMethod NamedMethod
        {
            get
            {
                if (m_namedMethod == null)
                {
                    string methodIDstring = Request.QueryString["methodID"];
                    if (methodIDstring != null)
                    {
                        // The query text goes through SanitizerCenter.EncoderHtmlEncode before it
                        // is parsed as an integer.
                        int methodID = int.Parse(SanitizerCenter.EncoderHtmlEncode(methodIDstring));
                        m_namedMethod = new NamedDiscMethod(GS, methodID, LangID);
                    }
                }

                return m_namedMethod;
            }
        } 	

        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The two branches are exclusive. A postback records the selected mode radio's value in
        /// Cache and restores the current list from the hidden fields. The first load publishes
        /// IPv6 support and fills the label texts, so Setup_Page and its ResetControls call run
        /// only then.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (IsPostBack)
            {
                if (RadioAutoIp.Checked)
                {
                    // The key holds the value attribute of the auto radio when it is checked, and
                    // the manual radio's value otherwise, including when neither is checked.
                    Cache["RadioAutoIp"] = RadioAutoIp.Value;
                }
                else
                {
                    Cache["RadioAutoIp"] = RadioManualIp.Value;
                }

                // This must run on every postback, because the list box for the current mode is
                // refilled from the hidden fields as they were last posted.
                FillSelectedListBoxFromHiddenFields();
            }
            if (!IsPostBack)
            {
                this.hiddenOSSupportIPV6.Value = this.OSSupportIPV6.ToString();
                Setup_Page();
            }
        }

   

        #region Control Event Handlers

        /// <summary>
        /// Separates entries in both hidden fields and is what the Get methods split on, so an
        /// entry text containing a tab would be read as two entries.
        /// </summary>
        public const char IPEntryDelimiter = '\t';

        #region Import Button

        public event EventHandler ImportButtonClick;

        /// <summary>
        /// Only when a handler is subscribed does it first call Apply on the hosting page and then
        /// raise ImportButtonClick with the original sender. The page must be a CWWBasePage, or the
        /// cast throws InvalidCastException.
        /// </summary>
        protected void btnImport_Click(object sender, System.EventArgs args)
        {
            if (ImportButtonClick != null)
            {
                ((CWWBasePage)this.Page).Apply();
                ImportButtonClick(sender, args);
            }
        }


        /// <summary>
        /// Takes the import path, so troubleshooting also applies the page before the event is
        /// raised.
        /// </summary>
        protected void btnTroubleshoot_Click(object sender, System.EventArgs args)
        {
            this.btnImport_Click(sender, args);
        }
        #endregion


        #region Auto Retrieval of i.ini perpetual file import

        public event EventHandler AutoRetrieveNowButtonClick;

        /// <summary>
        /// Clears both hidden fields and the manual list before checking anything, so even a
        /// rejected request leaves the manual list empty. AutoRetrieveNowButtonClick is raised only
        /// for a non-blank name that passes the ".csv" check.
        /// </summary>
        protected void btnAutoRetrieveNow_Click(object sender, System.EventArgs args)
        {
            hiddenIPListBoxTexts.Value = "";
            hiddenIPListBoxValues.Value = "";
            manualIPListBox.Items.Clear(); // I need to ensure this list is wiped out, otherwise it just gets populated again.
            // A blank name shows the message and also empties the auto list and both statistics
            // labels.
            if ((this.txtImportFileName.Text.Trim() == null) || (this.txtImportFileName.Text.Trim().Length == 0))
            {
                this.retrievalStatus.Text = this.LangObject.getString(this.LangID, "SDE_NO_FILE_NAME");
                this.retrievalStatus.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.FormLabelNoFrame_Status;
                this.autoIPListBox.Items.Clear();
                if (this.linesReadStyledLabel != null)
                {
                    this.linesReadStyledLabel.Text = "";
                }
                if (this.retrievalDateStyledLabel != null)
                {
                    this.retrievalDateStyledLabel.Text = "";
                }
                return;
            }
            else if (!System.IO.Path.GetFileName(this.txtImportFileName.Text.Trim()).Contains(".csv"))
            {
                this.retrievalStatus.Text = this.LangObject.getString(this.LangID, "SDE_FILE_NAME_EXTENSION");
                this.retrievalStatus.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.FormLabelNoFrame_Status;
                return;
            }
            if (AutoRetrieveNowButtonClick != null)
            {
                AutoRetrieveNowButtonClick(sender, args);
            }
        }

        #endregion

        /// <summary>
        /// Runs after event handling, so the header reflects final property values. Subnet-only
        /// mode wins. Otherwise the IP-address heading is used only when both the mode box and the
        /// auto box are hidden, and in any other case the header keeps its markup text. The
        /// proxy-mode box and the three admin password rows are hidden on every render, whatever
        /// was set earlier.
        /// </summary>
        override protected void OnPreRender(EventArgs e)
        {
            if (ManualAddressingSubnetOnly)
            {
                this.ManualIPBoundBoxHead.Text = "SDE_SUBNETS";
            }
            else if (!ShowAddressingModeBox && !ShowAutoAddressingBox)
            {
                this.ManualIPBoundBoxHead.Text = "SDE_IP_ADDRESSES";
            }
            this.boxRemoteProxyMode.Visible = false;
            trAdminPasswordLabel.Visible =
            trAdminPassword.Visible =
            trAdminVerifyPassword.Visible = false;
            base.OnPreRender(e);
        }

        #endregion

    #region Control Properties

    /// <summary>
    /// On the first read with nothing stored, it saves and returns IPRange0to255. The value is kept
    /// as a boxed int and cast straight back to the enum, which unboxing allows because the enum's
    /// underlying type is int.
    /// </summary>
    public SubnetModeType SubnetMode
    {
      get 
      {
        if (ViewState["ManualAddressingSubnetMode"] == null)
        {
          ViewState["ManualAddressingSubnetMode"] = (int)SubnetModeType.IPRange0to255;
        }
        return (SubnetModeType)ViewState["ManualAddressingSubnetMode"]; 
      }
      set { ViewState["ManualAddressingSubnetMode"] = (int)value; }
    }

    /// <summary>
    /// A missing view state entry converts to false. Setting true also relabels the manual list;
    /// setting false leaves the label as it was.
    /// </summary>
    public bool ManualAddressingSubnetOnly
    {
      get { return Convert.ToBoolean(ViewState["ManualAddressingSubnetOnly"]); }
      set 
      {
        ViewState["ManualAddressingSubnetOnly"] = value;

        if (value == true)
        {
          manualIPListBoxLabel.Text = "SDE_CURRENT_SUBNETS";
        }
      }
    }

    /// <summary>
    /// Comes entirely from the radio buttons. Manual wins if both are checked, and neither checked
    /// also reads as ManualUI. The setter checks exactly one radio.
    /// </summary>
    public IPAddressingMode AddressingMode
    {
      get
      { 
        if (RadioManualIp.Checked)
            return IPAddressingMode.ManualUI;
        else if (RadioAutoIp.Checked)
            return IPAddressingMode.AutomaticFileImport;
        else 
           return (IPAddressingMode.ManualUI);
      }
      set 
      {
        RadioManualIp.Checked = (value == IPAddressingMode.ManualUI) ? true : false;
        RadioAutoIp.Checked = (value == IPAddressingMode.AutomaticFileImport) ? true : false;
      }
    }

    /// <summary>
    /// Returns the inverse of the box's Hidden flag. OnPreRender reads this property and
    /// ShowAutoAddressingBox to pick the manual box header.
    /// </summary>
    public bool ShowAddressingModeBox
    {
      get
      {
        return !AddressingModeBox.Hidden;
      }
      set
      {
        AddressingModeBox.Hidden = !value;
      }
    }

    public bool ShowManualAddressingBox
    {
      get
      {
        return !ManualIPBoundBox.Hidden;
      }
      set
      {
        ManualIPBoundBox.Hidden = !value;
      }
    }

    public bool ShowAutoAddressingBox
    {
      get
      {
        return !AutoIPBoundBox.Hidden;
      }
      set
      {
        AutoIPBoundBox.Hidden = !value;
      }
    }

    /// <summary>
    /// Stored as the string "True" or "False". Convert.ToBoolean parses it back and treats a
    /// missing entry as false.
    /// </summary>
    public bool SingleAddressBaseAndBroadcastCheck
    {
        get { return Convert.ToBoolean(ViewState["SingleAddrBaseAndBroadcast"]); }
      set { ViewState["SingleAddrBaseAndBroadcast"] = value.ToString(); }
    }

    public string ExportURL
    {
        get { return this.btnExport.NavigateUrl; }
        set { this.btnExport.NavigateUrl = value; }
    }

    public string AutoRetrieveFileName
    {
        get { return this.txtImportFileName.Text; }
        set { this.txtImportFileName.Text = value; }
    }

    /// <summary>
    /// Counts the items now in the auto list box, so it reflects the last Set call or the postback
    /// rebuild.
    /// </summary>
    public int AutoRetrieveLineCount
    {
        get { return this.autoIPListBox.Items.Count; }

    }
    /// <summary>
    /// Reports IPv6 support of the server's operating system, not the browser's.
    /// </summary>
    public bool OSSupportIPV6
    {
        get
        {
            return System.Net.Sockets.Socket.OSSupportsIPv6;
        }
    }

    /// <summary>
    /// The selected option value must be an integer string; anything else, including an empty
    /// value, makes Convert.ToInt32 throw.
    /// </summary>
    public int RemoteServiceProxyMode
    {
        get
        {
            return Convert.ToInt32(proxyModes.Value);
        }
        set
        {
            proxyModes.Value = value.ToString(); ;
        }

    }
    #endregion


    #region Control Methods

    public void SetupForV3()
    {
        this.Table2.Visible = false;  // hide SNMP v2c options
    }

    /// <summary>
    /// Changes nothing unless automatic mode is selected. DateTime.MinValue means no successful
    /// read: the status gets the status style, and the date and line count are blanked. Any other
    /// date switches to the value style and shows the date day-first, with the current culture's
    /// month abbreviation, plus the line count.
    /// </summary>
    public void SetAutoRetrievalStats(string statusOfLastRead, DateTime dateOfLastRead, int linesCountLastRead)
    {
        if (RadioAutoIp.Checked)
        {
            this.retrievalStatus.Text = statusOfLastRead;
            if (dateOfLastRead != DateTime.MinValue)
            {
                this.retrievalStatus.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.FormLabelNoFrame_Value;
                this.retrievalDateStyledLabel.Text = dateOfLastRead.ToString("dd-MMM-yyyy HH:mm:ss");
                this.linesReadStyledLabel.Text = linesCountLastRead.ToString();
            }
            else
            {
                this.retrievalStatus.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.FormLabelNoFrame_Status;
                this.retrievalDateStyledLabel.Text = "";
                this.linesReadStyledLabel.Text = "";
            }
        }
    }


    /// <summary>
    /// Null or zero notes hide the manual box's footnote label; the auto wrapper below does the
    /// same for the auto box.
    /// </summary>
    public void SetManualIPBoundBoxFootNotes(params string[] notes)
    {
        SetFootNotes(this.ManualIPBoundBoxFoot, this.ManualIPBoundBoxFootNote, notes);
    }

    public void SetAutoIPBoundBoxFootNotes(params string[] notes)
    {
        SetFootNotes(this.AutoIPBoundBoxFoot, this.AutoIPBoundBoxFootNote, notes);
    }

    /// <summary>
    /// The footnote label passed in is only made visible or hidden. The note texts themselves are
    /// appended to foot as new footnote controls, with a 1-pixel spacer between consecutive notes.
    /// </summary>
    private void SetFootNotes(Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot foot, Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note footNoteLabel, string[] notes)
    {
        if (notes == null || notes.Length == 0)
        {
            footNoteLabel.Visible = false;
            return;
        }

        footNoteLabel.Visible = true;

        foreach(string note in notes)
        {
            foot.Controls.Add(new Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note(note));

            // The comparison is by string value, so no spacer follows the last note or any earlier
            // note with the same text.
            if (note != notes[notes.Length - 1])
            {
                Obrefen.Gardetra.WidgetsServerControls.Spacer sp = new Obrefen.Gardetra.WidgetsServerControls.Spacer();
                sp.Height = Unit.Pixel(1);
                foot.Controls.Add(sp);
            }
        }
    }
    #endregion

    #region IP Addresses

    /// <summary>
    /// Enables each input group only while its radio is checked. Setup_Page calls it on first load;
    /// callers can call it again after changing the radios.
    /// </summary>
    public void ResetControls()
    {
      // reset everything before setting state
      txtSingleIPAddress.Enabled = radSingle.Checked;
      txtSingleSubnetMask.Enabled = radSingle.Checked;
      txtRangeIPStart.Enabled = radRange.Checked;
      txtRangeIPEnd.Enabled = radRange.Checked;
      txtRangeIPSubnetMask.Enabled = radRange.Checked;
      txtSpecifyIPAddress.Enabled = radSpecifySubnet.Checked;
      txtSpecifyIPSubnetMask.Enabled = radSpecifySubnet.Checked;
      subnetListBox.Enabled = radChooseSubnet.Checked;
    }


    /// <summary>
    /// Parses the hidden values field into three typed lists. An address containing " - " becomes a
    /// range, a valid IP becomes a single address with mask, a valid DNS name becomes a DNS entry,
    /// and anything else is only logged. The out lists are always allocated, even when the field is
    /// blank.
    /// </summary>
    public void GetIPAddressEntries(
        out List<IpAddressMask> singleIPs,
        out List<IpAddressRange> rangeIPs,
        out List<DnsNameMask> dnsNames)
    {
        Regex ipEntryExtracter = new Regex(@"(?<ip>.*)\s\|\s(?<mask>[^~\(]*)(?:\((?<comment>.*)\))?(?:\~(?<deviceadmincw>.*))?");
        singleIPs = new List<IpAddressMask>();
        rangeIPs = new List<IpAddressRange>();
        dnsNames = new List<DnsNameMask>();

        char[] delimiter = { IPEntryDelimiter };
       
        string ipOrDns;
        string maskStr = null;
        string ipComment = null;
        string deviceadmincw = null;
        if (hiddenIPListBoxValues.Value.Trim() == string.Empty)
        {
          return;
        }
        string[] ipEntries = hiddenIPListBoxValues.Value.Trim().Split(delimiter);

        foreach (string ipEntry in ipEntries)
        {
            string ipEntryForMatch = ipEntry;

            Match m = ipEntryExtracter.Match(ipEntryForMatch);
            // Entries that do not match are skipped without being logged.
            if (m.Success)
            {
                ipOrDns = m.Groups["ip"].Value;
                if (!string.IsNullOrEmpty(ipOrDns))
                {
                    ipOrDns = ipOrDns.Trim();
                }

                maskStr = m.Groups["mask"].Value;
                if (!string.IsNullOrEmpty(maskStr))
                {
                    maskStr = maskStr.Trim();
                }

                ipComment = m.Groups["comment"].Value;
                if (!string.IsNullOrEmpty(ipComment))
                {
                    ipComment = ipComment.Trim();
                }

                deviceadmincw = m.Groups["admcw"].Value;
                if (!string.IsNullOrEmpty(deviceadmincw))
                {
                    deviceadmincw = Common.Encrypt(deviceadmincw.Trim());
                    ipEntryForMatch = ipEntryForMatch.Substring(0, ipEntryForMatch.IndexOf("~"));
                }

                if (ipOrDns.IndexOf(" - ") > 0)
                {
                    char[] hyphen = new char[] { '-' };
                    string[] startEndIP = ipOrDns.Split(hyphen);
                    rangeIPs.Add(new IpAddressRange(startEndIP[0].Trim(), startEndIP[1].Trim(), maskStr, ipComment));
                }
                else if (Common.IsValidIPAddress(ipOrDns))
                {
                    singleIPs.Add(new IpAddressMask(ipOrDns, maskStr, ipComment));
                }
                else if (DnsNameMask.ValidDnsName(ipOrDns))
                {
                    dnsNames.Add(new DnsNameMask(ipOrDns, maskStr, ipComment));
                }
                else
                {
                    // The entry is left out of every list; only a warning with its parsed parts is
                    // written.
                    ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                }
            }
        }
    }

    /// <summary>
    /// Parses the same format as the list-based overload but builds TalriraAddress objects into a
    /// fresh AddressList. Constructor failures raised as ArgumentException or SqlException are
    /// logged per entry, so one bad entry does not stop the rest.
    /// </summary>
    public void GetIPAddressEntries(out IAddressList addressList, bool isSnmpV3)
    {
        addressList = new AddressList();

        Regex ipEntryExtracter = new Regex(@"(?<ip>.*)\s\|\s(?<mask>[^~\(]*)(?:\((?<comment>.*)\))?(?:\~(?<deviceadmincw>.*))?");

        string ipOrDns;
        string maskStr = null;
        string ipComment = null;
        string deviceadmincw = null;

        if (this.hiddenIPListBoxValues.Value.Trim() == string.Empty)
        {
            return;
        }

        string[] ipEntries = this.hiddenIPListBoxValues.Value.Trim().Split(new char[] { IPEntryDelimiter });

        foreach (string ipEntry in ipEntries)
        {
            string ipEntryForMatch = ipEntry;

            // A failed match leaves every group value empty, so that entry reaches the checks
            // below with an empty address.
            Match m = ipEntryExtracter.Match(ipEntryForMatch);
            ipOrDns = m.Groups["ip"].Value;
            if (!string.IsNullOrEmpty(ipOrDns))
            {
                ipOrDns = ipOrDns.Trim();
            }

            maskStr = m.Groups["mask"].Value;
            if (!string.IsNullOrEmpty(maskStr))
            {
                maskStr = maskStr.Trim();
            }

            ipComment = m.Groups["comment"].Value;
            if (!string.IsNullOrEmpty(ipComment))
            {
                ipComment = ipComment.Trim();
            }

            deviceadmincw = m.Groups["deviceadmincw"].Value;
            if (!string.IsNullOrEmpty(deviceadmincw))
            {
                deviceadmincw = Common.Encrypt(deviceadmincw.Trim());
                ipEntryForMatch = ipEntryForMatch.Substring(0, ipEntryForMatch.IndexOf("~"));
            }

            if (ipOrDns.IndexOf(" - ") > 0)
            {
                char[] hyphen = new char[] { '-' };
                string[] startEndIP = ipOrDns.Split(hyphen);

                try
                {
                    // Ranges use the four-argument constructor, which receives the trimmed ends,
                    // the mask and the comment.
                    TalriraAddress newAddress = new TalriraAddress(startEndIP[0].Trim(), startEndIP[1].Trim(), maskStr, ipComment);

                    if (newAddress != null)
                    {
                        addressList.Add(newAddress);
                    }
                }
                catch (ArgumentException)
                {
                    ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                }
            }
            else
            {
                try
                {
                    if (Common.IsValidIPAddress(ipOrDns))
                    {
                        if (ipEntryForMatch.IndexOf("(") >= 0)
                        {
                            ipEntryForMatch = ipEntryForMatch.Substring(0, (ipEntryForMatch.IndexOf("(") - 1));
                        }

                        ipEntryForMatch = ipEntryForMatch.Replace("|", "(");
                        ipEntryForMatch = ipEntryForMatch + ")";
                        TalriraAddress newIpAddress = new TalriraAddress(ipEntryForMatch);
                       
                        newIpAddress.IpAddress.Comment = ipComment;
                        addressList.Add(newIpAddress);
                    }
                    else if (DnsNameMask.ValidDnsName(ipOrDns))
                    {
                        // A DNS entry keeps its mask only if the mask parses as an IPAddress; an
                        // unparsable mask leaves Mask unset instead of rejecting the entry.
                        TalriraAddress newAddress = new TalriraAddress();
                        newAddress.DnsAddress = new TalriraDnsAddress(ipOrDns);
                        

                        IPAddress newMask;
                        if (IPAddress.TryParse(maskStr, out newMask))
                        {
                            newAddress.DnsAddress.Mask = newMask;
                        }

                        if (!string.IsNullOrEmpty(ipComment))
                        {
                            newAddress.DnsAddress.Comment = ipComment;
                        }

                        addressList.Add(newAddress);
                    }
                    else
                    {
                        ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                }
                catch (ArgumentException)
                {
                    ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                }
            }

        }
    }

    /// <summary>
    /// Handles SNMPv3 entries, where each address may be followed by " ||" and a '|'-separated
    /// block of security settings. The address part is parsed as in GetIPAddressEntries. The
    /// settings become one MethodSettingsSecurity, attached to the address built from that entry,
    /// or null when there is no block.
    /// </summary>
    public void GetV3IPAddressEntries(out IAddressList addressList, bool isSnmpV3)
    {
        addressList = new AddressList();

        Regex ipEntryExtracter = new Regex(@"(?<ip>.*)\s\|\s(?<mask>[^~\(]*)(?:\((?<comment>.*)\))?(?:\~(?<deviceadmincw>.*))?");

        string ipOrDns;
        string maskStr = null;
        string ipComment = null;
        string deviceadmincw = null;

        if (this.hiddenIPListBoxValues.Value.Trim() == string.Empty)
        {
            return;
        }

        string[] ipEntries = this.hiddenIPListBoxValues.Value.Trim().Split(new char[] { IPEntryDelimiter });

        foreach (string ipEntry in ipEntries)
        {
            string ipEntryForMatch = ipEntry;
            // RemoveEmptyEntries drops empty pieces, so the first piece is the address part and
            // the second the settings. A plain entry yields one piece and no settings.
            string[] splitMethodSW = ipEntryForMatch.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
            if (splitMethodSW.Length > 0)
            {
                ipEntryForMatch = splitMethodSW[0].ToString().Trim();
            }

            Match m = ipEntryExtracter.Match(ipEntryForMatch);
            ipOrDns = m.Groups["ip"].Value;
            if (!string.IsNullOrEmpty(ipOrDns))
            {
                ipOrDns = ipOrDns.Trim();
            }
            maskStr = m.Groups["mask"].Value;
            if (!string.IsNullOrEmpty(maskStr))
            {
                maskStr = maskStr.Trim();
            }

            ipComment = m.Groups["comment"].Value;
            if (!string.IsNullOrEmpty(ipComment))
            {
                ipComment = ipComment.Trim();
            }

            string methodSW = "";
            if (splitMethodSW.Length > 1)
            {
                methodSW = splitMethodSW[1].ToString().Trim();
            }

            deviceadmincw = m.Groups["deviceadmincw"].Value;
            if (!string.IsNullOrEmpty(deviceadmincw))
            {
                deviceadmincw = Common.Encrypt(deviceadmincw.Trim());
                ipEntryForMatch = ipEntryForMatch.Substring(0, ipEntryForMatch.IndexOf("~"));
            }


            // Stays null when the entry has no settings block, and that null is what gets attached
            // below.
            MethodSettingsSecurity methodSec = null;

            if (!string.IsNullOrEmpty(methodSW))
            {
                methodSW = methodSW.Trim();
                // The settings must have at least seven fields, because p[0] through p[6] are
                // indexed directly; a shorter block throws IndexOutOfRangeException before the try
                // blocks below.
                string[] p = methodSW.Split('|');
                methodSec = new MethodSettingsSecurity();
                //0=username,
                //1=contextname,
                //2=authmode,
                //3=accessmethod,
                //4=authkey|authpw
                //5=privkey|privpw
                //6=protocol

                if (!string.IsNullOrEmpty(p[0]))
                {
                    methodSec.UserName = p[0].ToString().Trim();
                }

                if (!string.IsNullOrEmpty(p[1]))
                {
                    methodSec.ContextName = p[1].ToString().Trim();
                }

                // Any non-empty value other than "md5", compared without regard to case, sets
                // AuthMode to 1.
                if (!string.IsNullOrEmpty(p[2]))
                {
                    if (p[2].ToString().Trim().ToLower() == "md5")
                    {
                        methodSec.AuthMode = 0;
                    }
                    else //SHA
                    {
                        methodSec.AuthMode = 1;
                    }

                }

                // Only "key" and "password" are recognised. "key" fills the key properties from
                // fields 4 and 5, "password" fills the password properties from them, and any
                // other value leaves the access settings untouched.
                if (!string.IsNullOrEmpty(p[3]))
                {
                    string strType = p[3].ToString().Trim();
                    if (strType.ToLower() == "key")
                    {
                        methodSec.AccessMethod = 0;
                        methodSec.AuthKey = p[4].ToString().Trim();
                        methodSec.PrivacyKey = p[5].ToString().Trim();
                    }
                    else if (strType.ToLower() == "password")
                    {
                        methodSec.AccessMethod = 1;
                        methodSec.AuthPW = p[4].ToString().Trim();
                        methodSec.PrivacyPW = p[5].ToString().Trim();
                    }
                }

                // "des" sets 1, "aes128" sets 2 and any other non-empty value sets 3; an empty
                // field leaves Encryption unassigned.
                if (!string.IsNullOrEmpty(p[6]))
                {
                    string strType = p[6].ToString().Trim();
                    if (strType.ToLower() == "des")
                    {
                        methodSec.Encryption = 1;
                    }
                    else if (strType.ToLower() == "aes128")
                    {
                        methodSec.Encryption = 2;
                    }

                    else //none
                    {
                        methodSec.Encryption = 3;
                    }
                }
            }

            // Same range handling as GetIPAddressEntries, except that the security settings go to
            // the constructor.
            if (ipOrDns.IndexOf(" - ") > 0)
            {
                char[] hyphen = new char[] { '-' };
                string[] startEndIP = ipOrDns.Split(hyphen);
                try
                {
                    TalriraAddress newAddress = new TalriraAddress(startEndIP[0].Trim(), startEndIP[1].Trim(), maskStr, ipComment, methodSec);
                    addressList.Add(newAddress);
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                }
                catch (ArgumentException)
                {
                    ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                }
            }
            else
            {
                try
                {
                    if (Common.IsValidIPAddress(ipOrDns))
                    {
                        if (ipEntryForMatch.IndexOf("(") >= 0)
                        {
                            ipEntryForMatch = ipEntryForMatch.Substring(0, (ipEntryForMatch.IndexOf("(") - 1));
                        }

                        ipEntryForMatch = ipEntryForMatch.Replace("|", "(");
                        ipEntryForMatch = ipEntryForMatch + ")";
                        TalriraAddress newIpAddress = new TalriraAddress(ipEntryForMatch);
                        // Here the security settings are set on the finished address object rather
                        // than passed to its constructor.
                        newIpAddress.MethodSettingsSecurity = methodSec;
                        newIpAddress.IpAddress.Comment = ipComment;
                        addressList.Add(newIpAddress);
                    }
                    else if (DnsNameMask.ValidDnsName(ipOrDns))
                    {
                        TalriraAddress newAddress = new TalriraAddress();
                        newAddress.DnsAddress = new TalriraDnsAddress(ipOrDns);

                        IPAddress newMask;
                        if (IPAddress.TryParse(maskStr, out newMask))
                        {
                            newAddress.DnsAddress.Mask = newMask;
                        }

                        if (!string.IsNullOrEmpty(ipComment))
                        {
                            newAddress.DnsAddress.Comment = ipComment;
                        }
                        newAddress.MethodSettingsSecurity = methodSec;
                        addressList.Add(newAddress);
                    }
                    else
                    {
                        ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                }
                catch (ArgumentException)
                {
                    ErrorLog.getInstance().logWarning(string.Format("Invalid IP/Dns/Mask ip={0}, mask={1}, comment={2}", ipOrDns, maskStr, ipComment));
                }
            }
        }
    }

    /// <summary>
    /// Both this wrapper and the auto one pass a mode, but the list box that is filled is picked
    /// inside by the current AddressingMode radio state.
    /// </summary>
    public void SetManualIPAddressEntries(
        List<IpAddressMask> singleIPs,
        List<IpAddressRange> rangeIPs,
        List<DnsNameMask> dnsNames)
    {
        SetIPAddressEntries(IPAddressingMode.ManualUI, singleIPs, rangeIPs, dnsNames);
    }

    public void SetAutoIPAddressEntries(
        List<IpAddressMask> singleIPs,
        List<IpAddressRange> rangeIPs,
        List<DnsNameMask> dnsNames)
    {
        SetIPAddressEntries(IPAddressingMode.AutomaticFileImport, singleIPs, rangeIPs, dnsNames);
    }

    /// <summary>
    /// Fills the current mode's list box and both hidden fields from each address's "UI" string.
    /// When that string contains "~", text and value are both cut before it, so nothing after "~"
    /// reaches the page.
    /// </summary>
    public void SetIPAddressEntries(IPAddressingMode addressingMode, IAddressList addressList)
    {
        ListBox lbIPAddresses;
        if (this.AddressingMode == IPAddressingMode.AutomaticFileImport)
        {
            lbIPAddresses = autoIPListBox;
        }
        else
        {
            lbIPAddresses = manualIPListBox;
        }

        if (lbIPAddresses != null)
        {
            lbIPAddresses.Items.Clear();
        }

        StringBuilder textBuilder = new StringBuilder();
        StringBuilder valueBuilder = new StringBuilder();

        string text = null;
        string value = null;;
        for (int i = 0; i < addressList.Count; i++)
        {
            value = addressList[i].ToString("UI");
            if (value.Contains("~"))
            {
                string[] spl = value.Split('~');
                text = spl[0];
                value = spl[0];
            }
            else
            {
                text = value;
            }
            
                valueBuilder.AppendFormat("{0}\t", value);
                textBuilder.AppendFormat("{0}\t", text);
            if (lbIPAddresses != null)
            {
              lbIPAddresses.Items.Add(new ListItem(text, value));
            }
        }

        // The trailing tab stays. FillSelectedListBoxFromHiddenFields trims it before splitting,
        // and the Get methods' Trim also removes it, since a tab is whitespace.
        hiddenIPListBoxTexts.Value = textBuilder.ToString().TrimEnd(',');
        hiddenIPListBoxValues.Value = valueBuilder.ToString().TrimEnd(',');
    }

    /// <summary>
    /// V3 form: the visible text is the address part before " ||" and before any "~", while the
    /// item value keeps the settings block.
    /// </summary>
    public void SetV3IPAddressEntries(IPAddressingMode addressingMode, IAddressList addressList)
    {
        ListBox lbIPAddresses;
        if (this.AddressingMode == IPAddressingMode.AutomaticFileImport)
        {
            lbIPAddresses = autoIPListBox;
        }
        else
        {
            lbIPAddresses = manualIPListBox;
        }

        if (lbIPAddresses != null)
        {
            lbIPAddresses.Items.Clear();
        }

        StringBuilder valueBuilder = new StringBuilder();
        StringBuilder textBuilder = new StringBuilder();

        string value = null;
        for (int i = 0; i < addressList.Count; i++)
        {
            value = addressList[i].ToString("UI");
            valueBuilder.AppendFormat("{0}\t", value);
            string text = value;
            string[] ipMethodSW = text.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
            if (ipMethodSW.Length > 0)
            {
                if (ipMethodSW[0].ToString() != "")
                {
                    text = ipMethodSW[0].ToString().Trim();
                }
            }
            if (value.Contains("~"))
            {
                string[] ipAdmPW = ipMethodSW[0].Split('~');
                value = ipAdmPW[0] + " ||" + ipMethodSW[1];
            }
            if (text.Contains("~"))
            {
                text = text.Substring(0, text.IndexOf("~"));
            }
            if (lbIPAddresses != null)
            {
                lbIPAddresses.Items.Add(new ListItem(text, value));
            }

            textBuilder.AppendFormat("{0}\t", text);
        }

        hiddenIPListBoxTexts.Value = textBuilder.ToString().TrimEnd(',');
        hiddenIPListBoxValues.Value = valueBuilder.ToString().TrimEnd(',');
    }

    /// <summary>
    /// Formats each entry as "address | mask", with " (comment)" added when a comment exists, in
    /// the order single addresses, DNS names, ranges. Text and value are the same, and null lists
    /// are skipped. These strings are exactly what the Get methods parse back.
    /// </summary>
    private void SetIPAddressEntries(
        IPAddressingMode addressingMode,
        List<IpAddressMask> singleIPs,
        List<IpAddressRange> rangeIPs,
        List<DnsNameMask> dnsNames)
    {
        ListBox lbIPAddresses;
        if (this.AddressingMode == IPAddressingMode.AutomaticFileImport)
        {
            lbIPAddresses = autoIPListBox;
        }
        else
        {
            lbIPAddresses = manualIPListBox;
        }

        if (lbIPAddresses != null)
        {
            lbIPAddresses.Items.Clear();
        }

        string text = "";
        StringBuilder valueBuilder = new StringBuilder();

        if (singleIPs != null)
        {
            foreach (IpAddressMask address in singleIPs)
            {
                // An empty comment leaves out the parentheses, so the comment group is empty when
                // the entry is parsed again.
                if (string.IsNullOrEmpty(address.ipcomment))
                {
                    text = address.ipAddress + " | " + address.mask;
                }
                else
                {
                    text = address.ipAddress + " | " + address.mask + " (" + address.ipcomment + ")";
                }

                if (lbIPAddresses != null)
                {
                  lbIPAddresses.Items.Add(new ListItem(text, text));
                }

                valueBuilder.AppendFormat("{0}\t", text);
            }
        }

        if (dnsNames != null)
        {
            foreach (DnsNameMask address in dnsNames)
            {
                if (string.IsNullOrEmpty(address.DnsComment))
                {
                    text = address.DnsName + " | " + address.Mask;
                }
                else
                {
                    text = address.DnsName + " | " + address.Mask + " (" + address.DnsComment + ")";
                }

                if (lbIPAddresses != null)
                {
                  lbIPAddresses.Items.Add(new ListItem(text, text));
                }

                valueBuilder.AppendFormat("{0}\t", text);
            }
        }

        if (rangeIPs != null)
        {
            foreach (IpAddressRange address in rangeIPs)
            {
                if (string.IsNullOrEmpty(address.rangeComment))
                {
                    text = address.startIPAddress + " - " + address.endIPAddress + " | " + address.mask;
                }
                else
                {
                    text = address.startIPAddress + " - " + address.endIPAddress + " | " + address.mask + " (" + address.rangeComment + ")";
                }

                if (lbIPAddresses != null)
                {
                  lbIPAddresses.Items.Add(new ListItem(text, text));
                }

                valueBuilder.AppendFormat("{0}\t", text);

            }
        }

        hiddenIPListBoxTexts.Value = valueBuilder.ToString().TrimEnd(',');
        hiddenIPListBoxValues.Value = valueBuilder.ToString().TrimEnd(',');
    }

    #endregion

    #region Subnets...do they belong to individual addresses?

    /// <summary>
    /// Sorts the caller's list in place by numeric address, so the caller sees the new order too.
    /// Each item reads "address | mask" followed by the hop label.
    /// </summary>
    public void SetSubnetList(List<IpSubnet> subnets)
    {
        subnetListBox.Items.Clear();
        subnets.Sort(delegate(IpSubnet ipSub1, IpSubnet ipSub2)
        { return IpAdd2LongIP(ipSub1.subNetIP).CompareTo(IpAdd2LongIP(ipSub2.subNetIP)); });


        foreach (IpSubnet subnet in subnets)
        {
            string hopLabel = formatHopCount(subnet.subNetHopCnt);
            string text = string.Format("{0} | {1} {2}", subnet.subNetIP, subnet.subNetMask, hopLabel);
            subnetListBox.Items.Add(new ListItem(text, text));
        }
    }    

    private double IpAdd2LongIP(string DottedIP)//10.11.17.133
    {
        int i;
        string[] arrDec;
        double longIP = 0;

        if (DottedIP == "")
        {
            return 0;
        }
        else
        {
            arrDec = DottedIP.Split('.');
            for (i = arrDec.Length - 1; i >= 0; i--)
            {
                // % and * bind left to right at equal precedence, so each octet is reduced mod 256
                // before weighting; "300" counts as 44.
                longIP = longIP + int.Parse(arrDec[i]) % 256 * Math.Pow(256, (3 - i));
            }
            return longIP;
        }
    } 
    #endregion

    #region Setup Page Text

    /// <summary>
    /// Runs on the first load only; it resets the enabled states and fills the localized label
    /// texts.
    /// </summary>
    private void Setup_Page()
    {
      ResetControls();

        string  ipString = LangObject.getString(LangID, "SDE_IP_SUBNET_SCAN");

        // Both sentences put the same localized scan name in place of "%s".
        availNote.Text = LangObject.getString(LangID, "SDE_LIST_POPULATED_BY1").Replace("%s", ipString);
        availNote.Text = availNote.Text + "  " + LangObject.getString(LangID, "SDE_CREATE_CONFIGURE_PCTMETHOD").Replace("%s", ipString);

        
        StyledLabel1.Text = SecurityCommon.DecodeHTML(getString("SDE_SINGLE_IPV4IPV6DNS"));
        StyledLabel3.Text = SecurityCommon.DecodeHTML(getString("SDE_SUBNET_MASK_PREFIX"));
    }

    #endregion

    /// <summary>
    /// Rebuilds the current mode's list box from the hidden fields, pairing texts and values by
    /// index. When the values field is empty, the list box keeps whatever its view state restored.
    /// </summary>
    protected void FillSelectedListBoxFromHiddenFields()
    {
        ListBox listBox = GetCurrentIPListBox();
        string listboxValues = this.hiddenIPListBoxValues.Value;
        string listboxTexts = this.hiddenIPListBoxTexts.Value;

        if (listboxValues.Length > 0)
        {
          if (listBox != null)
          {
            listBox.Items.Clear();
          }

            // Example: values "a\tb\t" become ["a", "b"]; without TrimEnd the final empty piece
            // would add a blank item.
            string[] listItemValues = listboxValues.TrimEnd(IPEntryDelimiter).Split(IPEntryDelimiter);
            string[] listItemTexts = listboxTexts.TrimEnd(IPEntryDelimiter).Split(IPEntryDelimiter);
            for (int i = 0; i < listItemValues.Length; i++)
            {
              if (listBox != null)
              {
                listBox.Items.Add(new ListItem(listItemTexts[i], listItemValues[i]));
              }

            }
        }
    }

    /// <summary>
    /// The same radio-driven choice that every Set method makes, so reads and writes use the same
    /// list box.
    /// </summary>
    protected ListBox GetCurrentIPListBox()
    {
        if (AddressingMode == IPAddressingMode.AutomaticFileImport)
        {
            return autoIPListBox;
        }
        else
        {
            return manualIPListBox;
        }
    }

    #region initialize controls
    /// <summary>
    /// Sets all three mask boxes to the local server mask by default, and stores the escaped local
    /// address and mask in the hidden add-local fields.
    /// </summary>
    protected override void CreateChildControls()
    {
        base.CreateChildControls();

        this.txtSingleSubnetMask.Text = GS.gs_localServerIPMask;
        this.txtRangeIPSubnetMask.Text = GS.gs_localServerIPMask;
        this.txtSpecifyIPSubnetMask.Text =  GS.gs_localServerIPMask;

        this.hiddenAddLocalIPAddress.Value = SecurityCommon.Escape(GS.gs_localServerIPAddress);
        this.hiddenAddLocalMask.Value = SecurityCommon.Escape(GS.gs_localServerIPMask);


    }
    #endregion

    #region save data

    /// <summary>
    /// Reading NamedMethod forces the lazy lookup from the query string, so a non-numeric methodID
    /// throws here. Nothing is saved, and the result is always true.
    /// </summary>
    public override bool OnApply()
    {
        NamedDiscMethod tmp = NamedMethod;

        //all settings will be applied in the first screen!!! 

        return true;
    }
    #endregion

    #region Web Form Designer generated code
    private void InitializeComponent()
    {

    }
    #endregion
  }
}
