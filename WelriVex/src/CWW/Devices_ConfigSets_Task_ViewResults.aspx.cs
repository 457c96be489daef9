namespace Obrefen.CWW
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
    using Obrefen.CWW.DiscoveryDb.Entities;
    using Obrefen.CWW.DiscoveryDb.Services;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.Discovery.ConfigSet;
    using Microsoft.Practices.Unity;
    using MimeZo.Internationalization;
    using MimeZo.SecurityProvider;

    /// <summary>
    /// Summary description for Devices_ConfigSets_Task_ViewResults.
    /// </summary>
    public partial class Devices_ConfigSets_Task_ViewResults : CWWConfigSetTaskBaseCtrl
    {
        // Response status value that is reported as a warning.
        private const int ResponseStatusWarning = 15;

        private SchedResetPrinters icons = new SchedResetPrinters(new GlobalSettings());
        private DataSet _ResultList = null;
        // Variable that stores the configSet task for which the result page is displayed.
        ConfigSetTask task;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Loaded once per request; the bind handlers and the header row read it to choose
            // columns and labels, so it must be set before any DataBind below.
            task = new ConfigSetTask(this.ConfigSetTaskID, mCommunicationSystem);

            // Reboot tasks use a flat result list in testResults and hide the per-setting box;
            // every other type uses the nested printer, feature, sub-feature and property
            // repeaters and hides the reboot box.
            if (task.cst_type == (int)ConfigSetTask.CONFIGURATION_TYPE.REBOOT)
            {
                testResults.DataSource = TaskResults.GetRebootTaskResults(this.ConfigSetTaskID);
                testResults.DataBind();
                this.BoundBox1.Visible = false;
            }
            else
            {
                _ResultList = TaskResults.TaskResultsTable(this.ConfigSetTaskID);

                // The handler is attached before DataBind because binding raises ItemDataBound;
                // attaching it afterwards would leave every nested repeater empty.
                _RptPrinterInfo.ItemDataBound += new RepeaterItemEventHandler(_RptPrinterInfo_ItemDataBound);
                _RptPrinterInfo.DataSource = _ResultList;
                // The DataSet is expected to hold a "ParentTable" table with the relations
                // "Header", "FeatureHeader" and "SubFeatureHeader" that the nested handlers walk.
                _RptPrinterInfo.DataMember = "ParentTable";
                _RptPrinterInfo.DataBind();
                this.boxRebootResults.Visible = false;
            }

            // Uses the repeater's ClientID, so it must run after the repeater is in the control
            // tree; the client function gets the id of the repeater whose checkboxes it toggles.
            _ChkAllPrinter.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + _RptPrinterInfo.ClientID + "');");


            // The localized string is a format with one placeholder that receives the retention
            // days.
            string auto_message = string.Format(this.getString("SDE_CONFIGURATION_TASK_RESULTS"), GS.gs_RetentionDays);
            this.StyledLabelNote.Text = auto_message;

        }

        /// <summary>
        /// Binds one printer row: its "Header" child rows feed the feature repeater. Header, footer
        /// and separator items carry no data row and are skipped.
        /// </summary>
        private void _RptPrinterInfo_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                Repeater featureRepeat = (Repeater)e.Item.FindControl("_FeatureRepeater");
                featureRepeat.ItemDataBound += new RepeaterItemEventHandler(featureRepeat_ItemDataBound);
                DataRowView newRow = (DataRowView)e.Item.DataItem;
                featureRepeat.DataSource = newRow.Row.GetChildRows("Header");
                featureRepeat.DataMember = "FeatureHeader";
                featureRepeat.DataBind();
            }
        }

        /// <summary>
        /// Binds one feature row: its sub-features go to the inner repeater, and a feature with a
        /// null FeatureResult is hidden together with everything nested in it.
        /// </summary>
        private void featureRepeat_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                Repeater subfeatureRepeat = (Repeater)e.Item.FindControl("_SubFeatureRepeater");
                subfeatureRepeat.ItemDataBound += new RepeaterItemEventHandler(subfeatureRepeat_ItemDataBound);
                DataRow newRow = (DataRow)e.Item.DataItem;
                subfeatureRepeat.DataSource = newRow.GetChildRows("FeatureHeader");
                subfeatureRepeat.DataMember = "SubFeatureHeader";
                subfeatureRepeat.DataBind();
                StyledImage _PrinterStatusImg = (StyledImage)e.Item.FindControl("_PrinterStatusImg");

                // Hiding the item rather than showing the unknown icon keeps features with no
                // recorded result off the page.
                if (((DataRow)e.Item.DataItem)["FeatureResult"] != System.DBNull.Value)
                {
                    _PrinterStatusImg.ImageName = GetIcon(Convert.ToInt32(((DataRow)e.Item.DataItem)["FeatureResult"]));
                }
                else
                {
                    e.Item.Visible = false;
                }


            }
        }

        /// <summary>
        /// Binds one sub-feature row and its device property grid; the grid shape depends on the
        /// task type.
        /// </summary>
        private void subfeatureRepeat_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {

                Repeater _RepDeviceProp = (Repeater)e.Item.FindControl("_RepDeviceProp");
                BoundBox_Head _SubFeatureHead = (BoundBox_Head)e.Item.FindControl("SubFeatureHead");
                GridView _DevicePropGrid = (GridView)e.Item.FindControl("_DevicePropGrid");
                _DevicePropGrid.RowDataBound += new GridViewRowEventHandler(devPropGrid_RowDataBound);

                // Report tasks show no grid header and hide columns 2 and 3, so those column
                // indexes must match the markup order.
                _DevicePropGrid.ShowHeader = (this.ConfigSetTask.cst_type != (int)ConfigSetTask.CONFIGURATION_TYPE.REPORTS);
                _DevicePropGrid.Columns[2].Visible = (this.ConfigSetTask.cst_type != (int)ConfigSetTask.CONFIGURATION_TYPE.REPORTS);
                _DevicePropGrid.Columns[3].Visible = (this.ConfigSetTask.cst_type != (int)ConfigSetTask.CONFIGURATION_TYPE.REPORTS);

                DataRow newRow = (DataRow)e.Item.DataItem;
                _DevicePropGrid.DataSource = newRow.GetChildRows("SubFeatureHeader");
                _DevicePropGrid.DataBind();
                StyledImage _PrinterStatusImg = (StyledImage)e.Item.FindControl("_PrinterStatusImg");

                // The null check is on FeatureResult while the icon reads SubFeatureResult; a null
                // SubFeatureResult here gives the unknown icon.
                if (((DataRow)e.Item.DataItem)["FeatureResult"] != System.DBNull.Value)
                {

                    _PrinterStatusImg.ImageName = GetIcon(((DataRow)e.Item.DataItem)["SubFeatureResult"]);
                    // The sub-feature heading shows only when the row names a sub-feature.
                    _SubFeatureHead.Visible = (((DataRow)e.Item.DataItem)["SubFeatureEnum"] != DBNull.Value);
                }
                else
                {
                    e.Item.Visible = false;
                }
            }
        }

        /// <summary>
        /// Fills one property row: old value, new value and a status text built from the SNMP and
        /// response status columns.
        /// </summary>
        private void devPropGrid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Grid Header
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // For information page tasks the two value columns are relabelled as old and new
                // value.
                if (task.cst_type == (int)ConfigSetTask.CONFIGURATION_TYPE.INFORMATION_PAGE)
                {
                    StyledLabel _LblHeaderCurrent = (StyledLabel)e.Row.FindControl("_LblHeaderCurrent");
                    if (_LblHeaderCurrent != null)
                    {
                        _LblHeaderCurrent.Text = this.getString("SDE_OLD_VALUE");
                    }
                    StyledLabel _LblHeaderDesired = (StyledLabel)e.Row.FindControl("_LblHeaderDesired");
                    if (_LblHeaderDesired != null)
                    {
                        _LblHeaderDesired.Text = this.getString("SDE_NEW_VALUE"); ;

                    }
                }
            }
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                StyledLabel _LblSnmpError = (StyledLabel)e.Row.FindControl("_LblSnmpError");
                StyledLabel _LblCurrent = (StyledLabel)e.Row.FindControl("_LblCurrent");
                StyledLabel _LblDesired = (StyledLabel)e.Row.FindControl("_LblDesired");
                StyledLabel _LblFeature = (StyledLabel)e.Row.FindControl("_LblFeature");
                string SnmpError = "";
                string _Error = this.getString("SDE_SUCCESS");
                int value;
                string _CurrentVal = ((DataRow)e.Row.DataItem)["OldValue"].ToString();
                string _DesiredVal = ((DataRow)e.Row.DataItem)["NewValue"].ToString();
                // Numeric values are shown as they are; anything else is treated as a localization
                // key, and the desired value follows the same choice as the current one.
                if (!int.TryParse(_CurrentVal, out value))
                {
                    _CurrentVal = this.getString(_CurrentVal);
                    _DesiredVal = this.getString(_DesiredVal);
                }


                // Features Labels
                if (((DataRow)e.Row.DataItem)["SubFeatureGroupLocalizationEnum"] != System.DBNull.Value)
                {
                    _LblFeature.Text = this.getString(((DataRow)e.Row.DataItem)["SubFeatureGroupLocalizationEnum"].ToString())
                        + ": " + this.getString(((DataRow)e.Row.DataItem)["LocalizationEnum"].ToString());
                }


                string _SnmpErrAppent = "";
                string[] SnmpErrorStrings;

                if (((DataRow)e.Row.DataItem)["SnmpErrorStatus"] != DBNull.Value)
                {
                    // Only positive codes are looked up; zero or negative leaves SnmpError empty,
                    // so the split below yields one empty key.
                    if (Convert.ToInt32(((DataRow)e.Row.DataItem)["SnmpErrorStatus"]) > 0)
                        SnmpError = TaskResults.GetSNMPErrorString((SnmpResponse)Enum.Parse(typeof(SnmpResponse), ((DataRow)e.Row.DataItem)["SnmpErrorStatus"].ToString()));

                    if (SnmpError.Length > 0)
                        _SnmpErrAppent += ": ";

                    //Some of the error strings have parameters. Use the enclosed parameter
                    //to show the errors using string.Format
                    SnmpErrorStrings = SnmpError.Split('|');

                    for (int i = 0; i < SnmpErrorStrings.Length; i++)
                    {
                        var errString = SnmpErrorStrings[i];

                        _SnmpErrAppent += (" " + string.Format(this.getString(errString),
                            Convert.ToInt32(((DataRow)e.Row.DataItem)["SnmpErrorStatus"]).ToString()));
                    }
                }

                if (((DataRow)e.Row.DataItem)["ResponseStatus"] != DBNull.Value)
                {
                    int responseStatus = Convert.ToInt32(((DataRow)e.Row.DataItem)["ResponseStatus"]);

                    // Only a failed result or a non-success response shows the SNMP text; a
                    // warning result or status 15 shows just the warning word.
                    switch (responseStatus)
                    {
                        case (int)CommunicationResponse.Success:
                            // A direct cast, so ResultStatus must hold a boxed int; a null or
                            // another numeric type throws here.
                            switch ((int)((DataRow)e.Row.DataItem)["ResultStatus"])
                            {
                                case (int)ResultStatus.RESULT_OKAY:
                                case (int)ResultStatus.RESULT_UNKNOWN:
                                    break;

                                case (int)ResultStatus.RESULT_FAILED:
                                    _Error = getString("SDE_FAILED");
                                    _CurrentVal = "";
                                    _DesiredVal = "";
                                    _LblSnmpError.Type = LabelType.bodyError;
                                    _Error += _SnmpErrAppent;
                                    break;


                                case (int)ResultStatus.RESULT_WARNING:
                                    _Error = getString("SDE_WARNING");
                                    break;

                                default:
                                    break;
                            }
                            break;
                        // Status 15 is compared as a raw number before the enum parse in the
                        // default branch.
                        case ResponseStatusWarning:
                            _Error = getString("SDE_WARNING");



                            break;

                        default:
                            // Enum.Parse also accepts numbers that match no member, so an unknown
                            // code reaches the last else branch.
                            CommunicationResponse response = (CommunicationResponse)Enum.Parse(typeof(CommunicationResponse), ((DataRow)e.Row.DataItem)["ResponseStatus"].ToString());
                            if (response == CommunicationResponse.ProtocolError ||
                                response == CommunicationResponse.SoapFaultText ||
                                response == CommunicationResponse.ServiceError ||
                                response == CommunicationResponse.TimeoutError ||
                                response == CommunicationResponse.CommunicationError ||
                                response == CommunicationResponse.PageParsingError)
                            {
                                _Error = this.getString("SDE_WEB_SERVICE_ERROR") + ":" + this.getString(TaskResults.GetResponseStatusLangString(response));
                            }
                            else if (
                                response == CommunicationResponse.UserNameOrPasswordError
                                || response == CommunicationResponse.OneOrMoreExpresssionValueNotCorrectError
                                || response == CommunicationResponse.ValidationErrors
                                || response == CommunicationResponse.ResetPassword
                                || response == CommunicationResponse.AdminPasswordNotSetOnDeviceError
                             )
                            {
                                // These messages are formats whose {0} receives the desired value;
                                // it must be read before it is cleared below.
                                string _ErrorStr = string.Format(this.getString(TaskResults.GetResponseStatusLangString(response)), _DesiredVal) ;

                                // For these responses the current value holds extra detail,
                                // appended through the exception message format.
                                if (_CurrentVal != null && _CurrentVal != "")
                                {
                                    _Error = string.Format("{0} - {1}", _ErrorStr,  string.Format(this.getString("SDE_EXCEPTION_MESSAGE_FMTSTR"), _CurrentVal));
                                }
                                else
                                {
                                    _Error =_ErrorStr ;
                                }
                            }
                            else
                            {
                                _Error = this.getString(TaskResults.GetResponseStatusLangString(response));
                            }

                            // On any failed response the value columns are blanked so they are not
                            // mistaken for applied values.
                            _CurrentVal = "";
                            _DesiredVal = "";
                            _LblSnmpError.Type = LabelType.bodyError;

                            _Error += _SnmpErrAppent;
                            break;
                    }
                }

                _LblSnmpError.Text = _Error;
                _LblCurrent.Text = _CurrentVal;
                _LblDesired.Text = _DesiredVal;
            }
        }


        /// <summary>
        /// Maps a result code to an icon file name; null or an unmatched code gives the unknown
        /// icon, and RESULT_UNKNOWN shares the okay icon.
        /// </summary>
        protected string GetIcon(object resultID)
        {
            string _icon = "icon_Unknown.gif";
            if (resultID != System.DBNull.Value)
            {
                switch (Convert.ToInt32(resultID))
                {
                    case (int)ResultStatus.RESULT_UNKNOWN:
                    case (int)ResultStatus.RESULT_OKAY:
                        _icon = "icon_Okay.gif";
                        break;
                    case (int)ResultStatus.RESULT_FAILED:
                        _icon = "icon_Fault.gif";
                        break;
                    case (int)ResultStatus.RESULT_WARNING:
                    case (int)ResultStatus.WARNING:
                        _icon = "icon_Warn.gif";
                        break;
                }
            }
            return _icon;
        }

        protected string GetPrinterStatusString(int status)
        {
            return icons.GetPrinterStatusString(status);
        }

    }
}
