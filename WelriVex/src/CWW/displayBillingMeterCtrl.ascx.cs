using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.Controls;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;

using UsageCounter = Obrefen.CWW.CWWLib.ConfigurationSet.Asset.UsageCounter;

namespace Obrefen.CWW
{
/// <summary>
/// Shows a device's billing meters. In device edit mode, the editable counts can be changed and are
/// read back from the post.
/// </summary>
public class Devices_ConfigSets_Asset_BillingMeterCtrl : CWWConfigSetBaseCtrl
{
    protected Gardetra.WidgetsServerControls.BoundBox BoundBox1;
    protected Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
    protected Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
    protected DataList _BillingMetersDataList;
    protected Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
    protected Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
    protected Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
    protected Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note3;
    protected Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note4;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // It is hidden when editing a config set, and hidden in device edit when p_type is 1.
        // GetValues uses the same p_type test.
        switch (this.ModeType)
        {
            case ModeType.ConfigSetEdit:
                Visible = false;
                break;
            case ModeType.DeviceEdit:
                Visible = (this.SmartConfigSet.Device.p_type == 1 ? false : true);
                break;
            case ModeType.DeviceProperties:
                Visible = true;
                break;
        }
        this.DeviceProperty = DeviceProperty.Asset;
    }

    /// <summary>
    /// Formats one meter row. A negative UsageCount hides the whole row. Indent depth follows the
    /// total type: 2 for totals, 4 for image size, 6 for colour mode, none for main or other.
    /// </summary>
    private void _BillingMetersDataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            if (e.Item.DataItem is UsageCounter)
            {
                UsageCounter counter = (UsageCounter)e.Item.DataItem;
               
                Obrefen.CWW.Controls.ConfigSetItemCtrl cscr = (Obrefen.CWW.Controls.ConfigSetItemCtrl)e.Item.FindControl("_TxtCount");
                //Don't display the UsageCounter if UsageCount is less than 0.
                if (counter.UsageCount >= 0)
                {
                    cscr.LabelText = this.getString(CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(UsageCounterType).FullName, counter.UsageCntType.ToString(), this.LangID, this.GS));
                    // N0 adds group separators, e.g. 1234567 shows as "1,234,567" in English
                    // cultures. This is why GetValues also accepts thousands separators.
                    cscr.Value = string.Format("{0:N0}", counter.UsageCount);
                    cscr.ControlHint = getMarkerUnitString(counter.UsageCountUnit);

                    if (counter.CounterTotalType == UsageCounter.TotalType.Total)
                    {
                        cscr.LabelType = Gardetra.WidgetsServerControls.LabelType.badLabel;
                    }
                    else
                    {
                        cscr.Indent = true;
                        cscr.LabelType = Gardetra.WidgetsServerControls.LabelType.namevalueLabel;
                        if (counter.CounterTotalType == UsageCounter.TotalType.SubTotal)
                        {
                            cscr.IndentCount = 2;
                        }
                        if (counter.CounterTotalType == UsageCounter.TotalType.SubSubTotal)
                        {
                            cscr.IndentCount = 4;
                        }
                        if (counter.CounterTotalType == UsageCounter.TotalType.SubSubSubTotal)
                        {
                            cscr.IndentCount = 6;
                        }
                        if (counter.CounterTotalType == UsageCounter.TotalType.NotApplicable)
                        {
                            cscr.IndentCount = 0;
                            cscr.Indent = false;
                        }
                    }

                    if ((counter.UsageCntType == UsageCounterType.TotalImpressionsCount) || (counter.UsageCntType == UsageCounterType.PageCountColor) || (counter.UsageCntType == UsageCounterType.PageCountMono))
                    {
                        e.Item.CssClass = "BottomBorder";
                    }


                    if (counter.UsageCntType == UsageCounterType.TotalImpressionsCount)
                    {
                        cscr.AddCtrlToLabel(new Obrefen.Gardetra.WidgetsServerControls.StyledLabel("[1]"));
                    }

                    if (counter.Category == UsageCounter.CategoryType.PRIMARY || counter.Category == UsageCounter.CategoryType.SECONDARY_SMALL
                        || counter.Category == UsageCounter.CategoryType.SECONDARY_COLOR)
                    {
                        // In edit mode, image-size meters show a note in place of the value box.
                        if (counter.UsageCntType == UsageCounterType.D_IMAGE_SMALL_IMPRESSIONS || counter.UsageCntType == UsageCounterType.D_IMAGE_LARGE_IMPRESSIONS 
                            || counter.UsageCntType == UsageCounterType.D_IMAGE_SMALL_SINGLE_SIDED_IMPRESSIONS || counter.UsageCntType == UsageCounterType.D_IMAGE_LARGE_SINGLE_SIDED_IMPRESSIONS
                            || counter.UsageCntType == UsageCounterType.D_IMAGE_SMALL_DOUBLE_SIDED_IMPRESSIONS || counter.UsageCntType == UsageCounterType.D_IMAGE_LARGE_DOUBLE_SIDED_IMPRESSIONS)
                        {
                            cscr.AddCtrlToLabel(new Obrefen.Gardetra.WidgetsServerControls.StyledLabel("[2]"));
                            if (ModeType == ModeType.DeviceEdit)
                            {
                                Obrefen.Gardetra.WidgetsServerControls.StyledLabel _slComment = new Obrefen.Gardetra.WidgetsServerControls.StyledLabel("SDE_ENTERED_ABOVE");
                                _slComment.Type = Gardetra.WidgetsServerControls.LabelType.namevalueLabel;
                                cscr.ControlType = ControlType.CustomControl;
                                cscr.ControlHint = "";
                                cscr.AddCtrlToCustomControl(_slComment);
                            }
                        }
                        else
                        {
                            // In edit mode, a meter that cannot be edited is hidden rather than
                            // shown read-only.
                            if ((ModeType == ModeType.DeviceEdit) && (counter.Editable == false))
                            {
                                cscr.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        if ((ModeType == ModeType.DeviceEdit) && (counter.Editable == false))
                        {
                            cscr.Visible = false;
                        }
                    }

                }
                else
                {
                    e.Item.FindControl("_MeterTable").Visible = false;
                }
            }
        }
    }

    public override void SetValues()
    {
        if (Visible)
        {
            // The handler is attached before DataBind so that every row goes through the
            // formatting above.
            _BillingMetersDataList.ItemDataBound += new DataListItemEventHandler(_BillingMetersDataList_ItemDataBound);
            _BillingMetersDataList.DataSource = this.SmartConfigSet.SmartAsset.BillingMeters.UsageCounters;
            _BillingMetersDataList.DataBind();
            /*
             * CSCR Performs all of the other Data Bindings
             */

            base.SetValues();
        }
    }

    /// <summary>
    /// Reads posted counts in form order and writes them back to the editable meters in collection
    /// order. The two passes must select the same meters in the same order.
    /// </summary>
    public override void GetValues()
    {
        if (this.ModeType == ModeType.DeviceEdit && this.SmartConfigSet.Device.p_type != 1)
        {
            int _total = 0;
            int _pos = 0;
            int _index = 0;
            int _item = 0;

            String[] _values;
            string _key;

            /*
             * Get the UsageCount Values
             */
            List<long?> _usageCounts = new List<long?>();
            for (int key = 0; key < Request.Form.Count; key++)
            {
                _key = Request.Form.GetKey(key);
                if (_key.Contains("BillingMetersDataList") && _key.Contains("_TxtCount"))
                {                   
                    // Counts how often "_TxtCount" appears in the key. _pos++ moves past each
                    // match so the next search finds a later one. Only keys with exactly one match
                    // are taken.
                    do
                    {
                        _pos = _key.IndexOf("_TxtCount", _pos);
                        if (_pos > -1)
                        {
                            _pos++;
                            _total++;
                        }
                    } while (_pos > -1 && _pos < _key.Length);
                    
                    if (_total == 1)
                    {
                        _values = Request.Form.GetValues(key);
                        if (_values.Length > 0)
                        {
                            long _usageCount = 0;
                            // Sometimes, the numbers get formated with a ,
                            // Need to catch if there is a format exception.
                            if (Int64.TryParse(_values[0], out _usageCount))
                            {
                                _usageCounts.Add(_usageCount);
                                _item++;
                            }
                            else
                            {
                                try
                                {
                                    _usageCount = Int64.Parse(_values[0], NumberStyles.AllowThousands);
                                    _usageCounts.Add(_usageCount);
                                    _item++;
                                }
                                catch (ArgumentException ex)
                                {
                                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("Unable to parse usageCounter, ex=" + ex.ToString());
                                    _usageCounts.Add(null);
                                }
                                catch (FormatException ex)
                                {
                                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("Unable to parse usageCounter, ex=" + ex.ToString());
                                    _usageCounts.Add(null);
                                }
                                catch (OverflowException ex)
                                {
                                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("Unable to parse usageCounter, ex=" + ex.ToString());
                                    _usageCounts.Add(null);
                                }
                            }
                        }
                    }
                    // The counters are reset so each form key is scanned from the start.
                    _total = 0;
                    _pos = 0;
                    _index = 0;
                } // if (_key.Contains(

            } // for (int key = 0; key < Request.Form.Count; key++) {

            _total = 0;

            if (this.ModeType == ModeType.DeviceEdit)
            {
               
                // Indexes into _usageCounts in step with the meters that pass these tests. There
                // must be at least that many parsed values, or the indexer throws.
                foreach (UsageCounter Meter in this.SmartConfigSet.SmartAsset.BillingMeters.UsageCounters)
                {
                    if (Meter.UsageCount >= 0)
                    {

                        if (Meter.Category == UsageCounter.CategoryType.PRIMARY || Meter.Category == UsageCounter.CategoryType.SECONDARY_SMALL
                            || Meter.Category == UsageCounter.CategoryType.SECONDARY_COLOR)
                        {
                            if (Meter.UsageCntType != UsageCounterType.D_IMAGE_SMALL_IMPRESSIONS && Meter.UsageCntType != UsageCounterType.D_IMAGE_LARGE_IMPRESSIONS 
                                && Meter.UsageCntType != UsageCounterType.D_IMAGE_SMALL_SINGLE_SIDED_IMPRESSIONS && Meter.UsageCntType != UsageCounterType.D_IMAGE_LARGE_SINGLE_SIDED_IMPRESSIONS
                                && Meter.UsageCntType != UsageCounterType.D_IMAGE_SMALL_DOUBLE_SIDED_IMPRESSIONS && Meter.UsageCntType != UsageCounterType.D_IMAGE_LARGE_DOUBLE_SIDED_IMPRESSIONS
                                && Meter.Editable == true)
                            {
                                Meter.UsageCount = _usageCounts[_total] ?? Meter.UsageCount;
                                _total++;
                            }
                        }
                        else
                        {
                            if (Meter.Editable == true)
                            {
                                Meter.UsageCount = _usageCounts[_total] ?? Meter.UsageCount;
                                _total++;
                            }
                        }

                    }
                }
                
            }
            
            base.GetValues();
        }
    }
}
}
