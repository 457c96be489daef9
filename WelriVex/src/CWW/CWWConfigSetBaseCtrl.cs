using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Controls;
using System.Linq;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    ///  This is the base class for all wizard controls.
    ///  It contains the code for managing the smart configureset.  
    ///  it also holds handles CWW-EIP control events.  
    /// </summary>
    public class CWWConfigSetBaseCtrl : CWWBaseControl
    {
        /// <summary>
        /// This control holds the configset and device property configuration 
        /// </summary>
        private SmartConfigSet _SmartConfigSet;
        private DeviceProperty _DeviceProperty;
        public bool HitSave { get; set; }
        public bool IgnoreCommunicationError { get { return _IgnoreCommunicationError; } set { _IgnoreCommunicationError = value; } }
        public DeviceProperty DeviceProperty { get { return _DeviceProperty; } set { this._DeviceProperty = value; } }

        /// <summary>
        /// ConfigSet ID
        /// </summary>
        private Guid _ConfigSetID;

        /// <summary>
        /// Some behavior of the control depends upon the various modes
        /// </summary>
        /// 
        private ModeType _ModeType = ModeType.ConfigSetEdit;


        private ScanTemplateMode _ScanTemplateMode;


        /// <summary>
        /// Hold the edit type. 
        /// It is populated by the query string.
        /// </summary>
        private EditType _EditType = EditType.List;

        /// <summary>
        /// Hold error flag for shaping logic
        /// </summary>
        protected bool _HasError;
        /// <summary>
        /// Latches: it can only go from false to true. Assigning false never clears a raised error,
        /// so one failing child keeps the whole control in error for the rest of the request.
        /// </summary>
        protected bool HasError { get { return _HasError; } set { if (value && !_HasError) { _HasError = value; } } }

        private ConfigSetResults _Results;

        private bool _IgnoreCommunicationError;

        /// <summary>
        /// Is it a DM Printer or not
        /// </summary>
        public bool IsPrinter
        {
            get
            {
                // A positive PrinterID or exactly -1 counts as a printer. Any other value,
                // including 0, falls back to config set behaviour.
                return PrinterID > 0 || PrinterID == -1;
            }
        }

        public string getPrinterAddress()
        {
            return Common.getPrinterIpAddress(GS, PrinterID);
        }

        /// <summary>
        /// Get or set the smart configset
        /// </summary>
        public SmartConfigSet SmartConfigSet
        {
            get { return _SmartConfigSet; }
            set { this._SmartConfigSet = value; }
        }


        /// <summary>
        /// Keeps at most one summary entry per device property. An existing entry is always removed
        /// before a new one is added, because the Single lookups below throw if a property ever
        /// appears twice.
        /// </summary>
        public void AddToSummaryCollection(ConfigSetItemCtrl configsetControl, bool edit = false, string rdValue = "", ConfigSetItemCtrl parentControl = null, string devicePropertyString = "", bool defTextVal = false)
        {
            if (SmartConfigSet != null)
            {
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    string dpValue = string.Empty;
                    // A null control or a DeviceProperty of "0" switches to the else branch. There
                    // the entry is keyed by devicePropertyString and valued by rdValue.
                    if (configsetControl != null && Convert.ToString(configsetControl.DeviceProperty) != "0")
                    {
                        // An entry is added only if three things hold. The control is visible, or
                        // edit forces it. It is enabled, or it has no checkbox and is editable;
                        // text boxes must also be non-empty unless defTextVal is set. Any parent
                        // control must be enabled. Otherwise the code falls through to the removal
                        // below.
                        if ((configsetControl.Visible || edit) && ((!configsetControl.HideCheckBox && configsetControl.IsEnabled)
                             || ((configsetControl.HideCheckBox && (configsetControl.IsEnabled || !configsetControl.IsReadOnly))
                             && ((configsetControl.ControlType == ControlType.TextBox || configsetControl.ControlType == ControlType.NumericTextBox)
                             && !string.IsNullOrEmpty(configsetControl.TxtValue.Text) || defTextVal || (!((configsetControl.ControlType == ControlType.TextBox ||
                             configsetControl.ControlType == ControlType.NumericTextBox))))))
                             && ((parentControl != null && parentControl.IsEnabled) || parentControl == null))
                        {
                            // Device-only settings are never added. They reach the removal below,
                            // so any stale entry for them is dropped.
                            if ((configsetControl.DisplayType != ShowDisplayType.Device))
                            {
                                if (SmartConfigSet.summaryConfigset.Any(x => x.DeviceProperty == Convert.ToString(configsetControl.DeviceProperty)))
                                {
                                    SummaryConfigset summaryConfigsetTemp = SmartConfigSet.summaryConfigset.Single(x => x.DeviceProperty == Convert.ToString(configsetControl.DeviceProperty));
                                    SmartConfigSet.summaryConfigset.Remove(summaryConfigsetTemp);
                                }
                                dpValue = string.Empty;

                                // An empty rdValue means the value is read from the control
                                // itself. A non-empty rdValue overrides whatever the control
                                // holds.
                                if (rdValue is "")
                                {
                                    dpValue = Convert.ToString(configsetControl.Value);


                                    if (configsetControl.ControlType == ControlType.DropDownList && configsetControl.DdValue.SelectedItem != null)
                                    {
                                        dpValue = Common.GetString(configsetControl.DdValue.SelectedItem.Text);
                                    }
                                    else if (configsetControl.ControlType == ControlType.YesNoDropDownList && configsetControl.YesNoDropDownList.SelectedItem != null)
                                    {
                                        dpValue = Common.GetString(configsetControl.YesNoDropDownList.SelectedItem.Text);
                                    }
                                    else if (configsetControl.ControlType == ControlType.Password)
                                    {
                                        // Passwords are masked in the summary, so the real value
                                        // is never stored in the session summary list.
                                        dpValue = "*******";
                                    }
                                    else if (configsetControl.ControlType == ControlType.NumericTextBox)
                                    {
                                        dpValue = configsetControl.TxtValue.Text;
                                    }
                                    else if (configsetControl.ControlType == ControlType.TextBox && !string.IsNullOrEmpty(dpValue) && dpValue.Contains("\\"))
                                    {
                                        // Special case to handle domain\\username encoded to domain%5Cusername. This encoded value was being appended in the embedded forms url after coming back from DM.
                                        dpValue = SecurityCommon.EipStringDecode(dpValue);
                                    }
                                }
                                else
                                {
                                    dpValue = rdValue;
                                }
                                SmartConfigSet.summaryConfigset.Add(new SummaryConfigset
                                {
                                    DeviceProperty = Convert.ToString(configsetControl.DeviceProperty),
                                    DPValue = dpValue
                                });
                                // The early return skips the removal block below. Reaching that
                                // block means the item should not appear in the summary.
                                return;
                            }//(type != ShowDisplayType.Device)
                        }
                        //Handle cases where we have to remove configset item when unchecking
                        if (SmartConfigSet.summaryConfigset.Any(x => x.DeviceProperty == Convert.ToString(configsetControl.DeviceProperty)))
                        {
                            SummaryConfigset summaryConfigsetTemp = SmartConfigSet.summaryConfigset.Single(x => x.DeviceProperty == Convert.ToString(configsetControl.DeviceProperty));
                            SmartConfigSet.summaryConfigset.Remove(summaryConfigsetTemp);
                        }
                        
                    }
                    else
                    {
                        //RD values
                        if (SmartConfigSet.summaryConfigset.Any(x => (x.DeviceProperty == devicePropertyString) && (((x.DeviceProperty == Convert.ToString(DeviceProperty.IPV4AddressAssignmentMethod) 
                            || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6AddressAssignmentMethod) || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV4HostNameAndDomainNameAssignmentMethod)
                                || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6HostNameAndDomainNameAssignmentMethod) || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6AddressScheme)))
                                ? x.DPValue == rdValue : true)))
                        {
                            SummaryConfigset summaryConfigsetTemp = SmartConfigSet.summaryConfigset.Single(x => (x.DeviceProperty == devicePropertyString) && (((x.DeviceProperty == Convert.ToString(DeviceProperty.IPV4AddressAssignmentMethod)
                            || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6AddressAssignmentMethod) || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV4HostNameAndDomainNameAssignmentMethod)
                                || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6HostNameAndDomainNameAssignmentMethod) || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6AddressScheme)))
                                ? x.DPValue == rdValue : true));
                            SmartConfigSet.summaryConfigset.Remove(summaryConfigsetTemp);
                        }

                        // A non-empty rdValue is always added, even when no old entry matched. For
                        // the five assignment method properties, an entry with a different value
                        // is therefore left alongside the new one.
                        if (rdValue != "")
                        {
                            SmartConfigSet.summaryConfigset.Add(new SummaryConfigset
                            {
                                DeviceProperty = devicePropertyString,
                                DPValue = rdValue
                            });
                        }
                        else
                        {
                            //FIx to remove entry from list are clearing of entry eg: In CAN 583, If we have browse credentials and we clear it
                            // Remove the entry
                            if (SmartConfigSet.summaryConfigset.Any(x => (x.DeviceProperty == devicePropertyString) && (((x.DeviceProperty == Convert.ToString(DeviceProperty.IPV4AddressAssignmentMethod)
                            || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6AddressAssignmentMethod) || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV4HostNameAndDomainNameAssignmentMethod)
                                || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6HostNameAndDomainNameAssignmentMethod) || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6AddressScheme)))
                                ? x.DPValue == rdValue : true)))
                            {
                                SummaryConfigset summaryConfigsetTemp = SmartConfigSet.summaryConfigset.Single(x => (x.DeviceProperty == devicePropertyString) && (((x.DeviceProperty == Convert.ToString(DeviceProperty.IPV4AddressAssignmentMethod)
                            || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6AddressAssignmentMethod) || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV4HostNameAndDomainNameAssignmentMethod)
                                || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6HostNameAndDomainNameAssignmentMethod) || x.DeviceProperty == Convert.ToString(DeviceProperty.IPV6AddressScheme)))
                                ? x.DPValue == rdValue : true));
                                SmartConfigSet.summaryConfigset.Remove(summaryConfigsetTemp);
                            }
                        }

                    }
                }
            }
        }

        public void RemoveFromSummaryCollection(ConfigSetItemCtrl configsetControl)
        {
            if (SmartConfigSet != null)
            {
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    //FIx to remove entry from list are clearing of entry eg: In CAN 583, If we have browse credentials and we clear it
                    // Remove the entry
                    if (SmartConfigSet.summaryConfigset.Any(x => x.DeviceProperty == Convert.ToString(configsetControl.DeviceProperty)))
                    {
                        SummaryConfigset summaryConfigsetTemp = SmartConfigSet.summaryConfigset.Single(x => x.DeviceProperty == Convert.ToString(configsetControl.DeviceProperty));
                        SmartConfigSet.summaryConfigset.Remove(summaryConfigsetTemp);
                    }

                }
            }
        }

        /// <summary>
        /// This overload has no null check on SmartConfigSet and ignores ModeType. Unlike the other
        /// removals, it also tolerates duplicate entries.
        /// </summary>
        public void RemoveFromSummaryCollection(string deviceProperty)
        {
            if (SmartConfigSet.summaryConfigset.Any(x => x.DeviceProperty == deviceProperty))
            {
                if (SmartConfigSet.summaryConfigset.Count(x => x.DeviceProperty == deviceProperty) > 1)
                {
                    // FindAll returns a separate list, so removing from summaryConfigset inside
                    // this loop does not change the sequence being iterated.
                    foreach (SummaryConfigset summaryConfigsetTemp in SmartConfigSet.summaryConfigset.FindAll(x => x.DeviceProperty == deviceProperty))
                    {
                        SmartConfigSet.summaryConfigset.Remove(summaryConfigsetTemp);
                    }
                }
                else
                {
                    SummaryConfigset summaryConfigsetTemp = SmartConfigSet.summaryConfigset.Single(x => x.DeviceProperty == deviceProperty);
                    SmartConfigSet.summaryConfigset.Remove(summaryConfigsetTemp);
                }
            }
        }
        /// <summary>
        /// Get the EditMode
        /// </summary>
        public EditType EditType
        {
            get
            {
                // The query string is read again on every get, so a value assigned through the
                // setter is overwritten whenever EditType is present. int.Parse throws on a
                // non-numeric value. Any unknown number maps to List.
                if (Request.QueryString["EditType"] != null)
                {
                    switch (int.Parse(Request.QueryString["EditType"]))
                    {
                        case (int)EditType.New:
                            this._EditType = EditType.New;
                            break;
                        case (int)EditType.Edit:
                            this._EditType = EditType.Edit;
                            break;
                        case (int)EditType.Delete:
                            this._EditType = EditType.Delete;
                            break;
                        default:
                            this._EditType = EditType.List;
                            break;
                    }
                }

                return _EditType;
            }
            set { this._EditType = value; }
        }

        public ScanTemplateMode ScanTemplateMode 
        {
            get
            {
                // Only 1 and 2 are recognised. Any other number keeps the previous value, and
                // int.Parse throws on non-numeric input.
                if (Request.QueryString["ScanTemplateMode"] != null)
                {
                    if (int.Parse(Request.QueryString["ScanTemplateMode"].ToString()) == 1)
                    {
                        _ScanTemplateMode = ScanTemplateMode.DocumentManagement;
                    }
                    if (int.Parse(Request.QueryString["ScanTemplateMode"].ToString()) == 2)
                    {
                        _ScanTemplateMode = ScanTemplateMode.Distribution;
                    }
                    
                }
                return _ScanTemplateMode;
            }
            set { this._ScanTemplateMode = value; }
        }
        /// <summary>
        /// Check the current mode
        /// </summary>
        public ModeType ModeType
        {
            get { return _ModeType; }
            set { _ModeType = value; }
        }

        /// <summary>
        /// Get the ConfigSet ID
        /// </summary>
        public Guid ConfigSetID
        {
            get { return _ConfigSetID; }
            set { this._ConfigSetID = value; }
        }

        private bool _AllowSession = true;
        public bool AllowSession { get { return _AllowSession; } set { _AllowSession = value; } }

        /// <summary>
        /// Common Setup, most of the attributes are set here
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            EnableViewState = false;
            
            // ConfigSetID takes precedence over guid. When both are present, the page is in config
            // set mode.
            if (Request.QueryString["ConfigSetID"] != null)
            {
                // An empty GUID is replaced with a fresh one and the page is reloaded, so each new
                // config set gets its own session key. The URL is lowercased first, so the
                // replacement matches regardless of case. A malformed ID makes the Guid
                // constructor throw.
                if (new Guid(Request.QueryString["ConfigSetID"].ToString()) == Guid.Empty)
                {
                    Response.Redirect(this.Page.Request.RawUrl.ToLower().Replace(Guid.Empty.ToString(), Guid.NewGuid().ToString()));
                }
                this._ModeType = ModeType.ConfigSetEdit;

                Guid configsetID;

                // _ConfigSetID is set only when validation passes. Otherwise it stays Guid.Empty,
                // and no SmartConfigSet is loaded for it.
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out configsetID, Request.QueryString["ConfigSetID"].ToString()))
                {
                    this._ConfigSetID = configsetID;
                }
            }
            else if (Context.Request.QueryString["guid"] != null || IsPrinter)
            {

                // An explicit PrinterID wins over the guid. getPrinterIDFromGUID returns 0 when
                // the guid matches nothing.
                if (PrinterID == 0 && Context.Request.QueryString["guid"] != null)
                {
                    PrinterID = getPrinterIDFromGUID(Context.Request.QueryString["guid"]);
                }
                if (Request.QueryString["ModeType"] != null)
                {
                    // Only the exact DeviceEdit number selects DeviceEdit. A missing value or any
                    // other value gives DeviceProperties.
                    if (Request.QueryString["ModeType"] == ((int)ModeType.DeviceEdit).ToString())
                    {
                        _ModeType = ModeType.DeviceEdit;
                    }
                    else
                    {
                        _ModeType = ModeType.DeviceProperties;
                    }
                }
                else
                {
                    _ModeType = ModeType.DeviceProperties;
                }

            }

            if (_AllowSession)
            {
                // Session=false discards the cached SmartConfigSet and reloads without the flag,
                // so the next request rebuilds the set from its source. bool.Parse throws on
                // anything other than true or false. The flag is removed after lowercasing,
                // whether it follows "?" or "&" in the URL.
                if (Request.QueryString["Session"] != null && !bool.Parse(Request.QueryString["Session"].ToString()))
                {
                    string url = this.Page.Request.RawUrl.ToLower().Replace("&session=false", "").Replace("?session=false&", "?").Replace("?session=false", "");
                    if (!IsPrinter)
                    {
                        Session.Remove(ConfigSetID.ToString());
                    }
                    else
                    {
                        Session.Remove(PrinterID.ToString());
                    }

                    // In DeviceProperties mode, fresh data is fetched from the device before the
                    // redirect, so the rebuilt set reflects the device's current state.
                    if (ModeType == ModeType.DeviceProperties)
                    {
                        ConfigSetManager.FetchDeviceData(PrinterID, mCommunicationSystem);
                    }

                    Response.Redirect(url);
                }

                // The session key is the config set ID string for config sets and the PrinterID
                // string for printers. SetSession and the Session=false removal must use the same
                // keys.
                if (!IsPrinter)
                {
                    // With an empty config set ID, nothing is loaded and _SmartConfigSet stays
                    // null. Members that dereference it without a check would then fail.
                    if (_ConfigSetID != Guid.Empty)
                    {
                        if (Session[_ConfigSetID.ToString()] != null)
                        {
                            _SmartConfigSet = (SmartConfigSet)Session[_ConfigSetID.ToString()];
                        }
                        else
                        {
                            _SmartConfigSet = new SmartConfigSet(_ConfigSetID, mCommunicationSystem);
                            SetSession();
                        }
                    }
                }
                else
                {
                    if (Session[PrinterID.ToString()] != null)
                    {
                        _SmartConfigSet = (SmartConfigSet)Session[PrinterID.ToString()];
                    }
                    else
                    {
                        _SmartConfigSet = new SmartConfigSet((long)PrinterID, mCommunicationSystem);
                        SetSession();
                    }

                }
            }
            // Disable all validators if mode type is device properties
            if (_ModeType == ModeType.DeviceProperties)
            {
                // Read-only property pages must not block postbacks with validation, so every
                // validator on the page is turned off. The cast assumes every validator derives
                // from BaseValidator.
                foreach (var validator in Page.Validators)
                {
                    ((System.Web.UI.WebControls.BaseValidator)validator).Enabled = false;
                }
            }
        }


        /// <summary>
        /// Tries the value as a device GUID first, then as an association ID, and returns 0 when
        /// neither matches. A string that does not parse as a GUID leaves the result at 0. Since 0
        /// is not negative, the association lookup is then skipped.
        /// </summary>
        private int getPrinterIDFromGUID(string guid)
        {

            int intPrinterID = 0;

            Guid out_guid;
            CWW.CWWLib.DeviceDB ddb = new CWW.CWWLib.DeviceDB(GS.Dsn);
            if (Guid.TryParse(guid, out out_guid))
            {

                intPrinterID = ddb.getPrinterIDByGUID(out_guid);
            }

            if (intPrinterID < 0)
            {
                intPrinterID = ddb.GetPrinterIDByAssociationID(guid);
                if (intPrinterID < 0)
                {
                    intPrinterID = 0;
                }
            }



            return intPrinterID;

        }


        /// <summary>
        /// Walks the control tree and replaces the body of each BoundBox found with an error
        /// message. A nested base control that sets IgnoreCommunicationError stops the walk into
        /// its whole subtree. A BoundBox is not searched for further BoundBoxes.
        /// </summary>
        private void SetBoundBoxCommunicationError(Control control)
        {

            if (control is CWWConfigSetBaseCtrl)
            {
                if (((CWWConfigSetBaseCtrl)control).IgnoreCommunicationError) { return; }
            }

            foreach (Control child in control.Controls)
            {

                if (child is BoundBox)
                {
                    SetCommunicationError(child);
                }
                else
                {
                    SetBoundBoxCommunicationError(child);
                }

            }



        }

        /// <summary>
        /// Errors from clearing or adding controls are logged per child, so one failing body does
        /// not stop the others.
        /// </summary>
        private void SetCommunicationError(Control control)
        {
            foreach (Control child in control.Controls)
            {
                try
                {
                    if (child is BoundBox_Body)
                    {
                        ((BoundBox_Body)child).Controls.Clear();
                        ((BoundBox_Body)child).Controls.Add(
                            new LiteralControl(
                        genErrorText(getString("SDE_INVALID_SNMP_GET"), IconType.Error)
                    ));
                    }

                }
                catch (ArgumentNullException oAne)
                {
                    ErrorLog.getInstance().logError(oAne.Message);
                }
                catch (HttpException oHex)
                {
                    ErrorLog.getInstance().logError(oHex.Message);
                }
            }

        }

        /// <summary>
        /// this method stores the Discovery's return object so it can be linked to the right control
        /// </summary>
        /// <param name="results"></param>
        public void SetResults(ConfigSetResults results)
        {
            // The object created here is immediately replaced. After this call, _Results is always
            // the argument, including null.
            if (_Results == null)
                _Results = new ConfigSetResults();

            _Results = results;
        }

        /// <summary>
        /// This method checks for errors  
        /// </summary>
        public virtual bool HasErrors()
        {
            // With sessions disabled there is no SmartConfigSet to check against, so the latched
            // flag is returned unchanged.
            if (AllowSession)
            {
                CheckHasErrors(this);

                foreach (Control control in Controls)
                {
                    if (control is CWWConfigSetBaseCtrl)
                    {
                        // The control with ID EIPCtrl1 is checked only when the user pressed save.
                        // Because HasError only latches, the false assignment leaves any earlier
                        // error in place.
                        if (control.ID == "EIPCtrl1" && HitSave)
                        {
                            HasError = ((CWWConfigSetBaseCtrl)control).HasErrors();
                        }
                        else if (control.ID == "EIPCtrl1" && !HitSave)
                        {
                            HasError = false;
                        }
                        else
                        {
                            HasError = ((CWWConfigSetBaseCtrl)control).HasErrors();
                        }
                    }
                }

            }

            return _HasError;
        }

        /// <summary>
        /// Recurses until it reaches each ConfigSetItemCtrl and matches it against the stored
        /// results by DeviceProperty. Without results, no item can raise an error.
        /// </summary>
        private void CheckHasErrors(Control control)
        {
            foreach (Control childControl in control.Controls)
            {
                if (childControl is ConfigSetItemCtrl) //child is a Device Setting control
                {
                    if (_Results != null)
                    {
                        HasError = ((ConfigSetItemCtrl)childControl).CheckForError(_Results.FindByDeviceProperty(((ConfigSetItemCtrl)childControl).DeviceProperty));
                    }
                }
                else
                {
                    CheckHasErrors(childControl);
                }
            }
        }

        
        /// <summary>
        /// Set the values of the controls
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (IsPrinter && AllowSession)
            {
                // When a printer cannot be reached, SetValues is skipped entirely and the
                // BoundBoxes show the communication error instead. The check assumes
                // _SmartConfigSet was loaded in OnInit.
                bool isCOmAvailable = _SmartConfigSet.ConfigSetService.IsCommunicationAvailable;
                if (!isCOmAvailable && !IgnoreCommunicationError)
                {
                    SetBoundBoxCommunicationError(this);
                    return;
                }
            }
            SetValues();
        }

        public virtual void SetValues()
        {

        }
        /// <summary>
        /// Public method for getting all the band configret values.
        /// </summary>
        public virtual void GetValues()
        {
            // Child controls store their values first. The session is written afterwards, so it
            // holds the combined state of this control and its children.
            foreach (Control control in Controls)
            {
                if (control is CWWConfigSetBaseCtrl)
                {
                    ((CWWConfigSetBaseCtrl)control).GetValues();
                }
            }
            SetSession();
        }

        /// <summary>
        /// Set the session for the next request
        /// </summary>
        private void SetSession()
        {
            if (!IsPrinter)
            {
                // HttpSessionState.Add replaces any existing item under the same key, so repeated
                // saves overwrite the stored set.
                this.Session.Add(_ConfigSetID.ToString(), _SmartConfigSet);
            }
            else
            {
                this.Session.Add(PrinterID.ToString(), _SmartConfigSet);
            }
        }

        /// <summary>
        /// Decodes the ListItem text
        /// </summary>
        /// <param name="list"></param>
        protected void SetStringTranslation(System.Web.UI.WebControls.ListItemCollection list)
        {
            foreach (System.Web.UI.WebControls.ListItem oListItem in list)
            {
                // Each item's text is used as a lookup key, and the translated string is then
                // HTML-decoded before display.
                oListItem.Text = System.Web.HttpUtility.HtmlDecode(getString(oListItem.Text));
            }
        }

    }
}
