using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;


namespace Obrefen.CWW
{
    /// <summary>
    /// Chooses whether the template is stored locally on the device or remotely, and whether the
    /// template pool is written to devices.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanTemplate_TemplateLocationCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox TemplateLocationBoundBox;
        protected Table Table1;
        protected HtmlInputRadioButton radioTemplateLocationLocal;
        protected TableCell TableCell1;
        protected StyledLabel stylbl_stored1;
        protected TableCell TableCell2;
        protected HtmlInputRadioButton radioTemplateLocationRemote;
        protected HtmlInputCheckBox _ChkWriteToDevice;
        protected StyledLabel stylbl_stored2;

        private string _PathClientID;        

        /// <summary>
        /// Used only to decide whether a location summary entry is added. When it is null or empty,
        /// no entry is recorded.
        /// </summary>
        public string TemplateName
        {
            get;
            set;
        }

        public string PathClientID
        {
            get
            {
                return _PathClientID;
            }
            set
            {
                _PathClientID = value;
            }
        }

        /// <summary>
        /// Both the getter and the setter first remove the old summary entry under the fixed key,
        /// then add a new one, so at most one location entry exists.
        /// </summary>
        public bool LocalEnabled
        {
            get
            {
                RemoveFromSummaryCollection("ScanService_ScanTemplate_Remote");
                if (!string.IsNullOrEmpty(TemplateName))
                {
                    if (radioTemplateLocationLocal.Checked)
                    {
                        AddToSummaryCollection(null, false, getString("SDE_LOCAL_ON_DEVICE"), null, "ScanService_ScanTemplate_Remote", false);
                    }
                    else
                    {
                        AddToSummaryCollection(null, false, getString("SDE_REMOTE_IN_TEMPLATE") + "-" + getString("SDE_WRITE_TEMPLATE_POOL"), null, "ScanService_ScanTemplate_Remote", false);
                    }
                }
                
                if (!radioTemplateLocationLocal.Checked)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                // Both radio buttons are set here so the server-side state stays consistent,
                // even though they share a group in the markup.
                if (value)
                {
                    radioTemplateLocationLocal.Checked = true;
                    radioTemplateLocationRemote.Checked = false;
                }
                else
                {
                    radioTemplateLocationRemote.Checked = true;
                    radioTemplateLocationLocal.Checked = false;
                }
                RemoveFromSummaryCollection("ScanService_ScanTemplate_Remote");

                if (!string.IsNullOrEmpty(TemplateName))
                {
                    if (radioTemplateLocationLocal.Checked)
                    {
                       AddToSummaryCollection(null, false, getString("SDE_LOCAL_ON_DEVICE"), null, "ScanService_ScanTemplate_Remote", false);
                    }
                    else
                    {
                        AddToSummaryCollection(null, false, getString("SDE_REMOTE_IN_TEMPLATE") + "-" + getString("SDE_WRITE_TEMPLATE_POOL"), null, "ScanService_ScanTemplate_Remote", false);
                    }
                }
            }
        }

        public bool WriteTemplatePoolToDevices
        {
            get
            {
                return _ChkWriteToDevice.Checked;
            }
            set
            {
                _ChkWriteToDevice.Checked = value;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            (stylbl_stored2 as WidgetWithSkin_Text).Text = getString("SDE_SCAN_TEMPLATE_STORED1");
            base.OnPreRender(e);
            // Runs after base.OnPreRender so the disabled state matches the selected radio button
            // when the page is rendered, in line with the client script.
            _ChkWriteToDevice.Disabled = radioTemplateLocationLocal.Checked;
        }

        /// <summary>
        /// PathClientID must already be set. If it is null, the script calls $get('') and finds no
        /// element.
        /// </summary>
        public void SetJavascriptClick()
        {
            //When the device location is selected, the path is hidden on the client as the remote button shows it.
            //When the device is selected the option to write the template pool to devices is disabled too.
            radioTemplateLocationLocal.Attributes.Add("onclick",
                                                            "$get('" + _PathClientID +
                                                            "').style.display = 'none';" +
                                                            "$get('" + _ChkWriteToDevice.ClientID +
                                                            "').disabled = true;" + "\n");

            radioTemplateLocationRemote.Attributes.Add("onclick",
                                                            "$get('" + _PathClientID +
                                                            "').style.display = 'inline';" +
                                                            "$get('" + _ChkWriteToDevice.ClientID +
                                                            "').disabled = false;" + "\n");
        }
    }
}
