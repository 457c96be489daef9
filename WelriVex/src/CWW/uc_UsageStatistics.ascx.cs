using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// The usage counters box of the add non-networked printer page: one text box per counter
    /// (named "txt" + the counter's name) and the target monthly volume. The page
    /// validates it and reads each counter's value when it adds the printer.
    /// </summary>
    public class uc_UsageStatistics : CWWBaseControl
    {
        /// <summary>The counters of the add non-networked printer page, by the names of their boxes; the page hands them to addNonNetDevice in its own order.</summary>
        public enum UsageCounterType
        {
            impressions, pcmimpressions, totalcolorimpressions, oem,
            scanned, faxed, copies, printed, duplex_sheets, specialpages, litho, special,
            highlightcolor, fullcolor, six_color, SpoiltSheets, impressions_lef, pcmimpressions_lef, monocolorimpressions,
            largeface_monocolor_impressions, monohighlightcolorimpressions, fullcolorimpressions, sixcolorimpressions, sixcolorlargeformatimpressions,
            laser_printer_total_impressions, laser_printer_color_impressions, laser_printer_black_impressions, largeformat_impressions
        }

        protected TextBox txtTargetVolume;
        protected CustomValidator valCounters;

        /// <summary>The target volume typed in; 0 when left empty.</summary>
        public int TargetVolume
        {
            get
            {
                int volume;
                return txtTargetVolume != null && int.TryParse(txtTargetVolume.Text.Trim(), out volume) ? volume : 0;
            }
        }

        /// <summary>The value typed for a counter; 0 when the counter has no box or it is left empty.</summary>
        public long GetCounter(UsageCounterType counter)
        {
            TextBox box = FindControl("txt" + counter.ToString()) as TextBox;
            long value;
            return box != null && long.TryParse(box.Text.Trim(), out value) ? value : 0;
        }

        /// <summary>Every counter box and the target volume must be empty or a whole number not below zero.</summary>
        public void Validate()
        {
            foreach (Control control in Controls)
            {
                TextBox box = control as TextBox;
                long value;
                if (box != null && box.Text.Trim().Length > 0 && (!long.TryParse(box.Text.Trim(), out value) || value < 0))
                {
                    if (valCounters != null)
                    {
                        valCounters.ErrorMessage = genErrorText(getString("SDE_VALUE_MUST_BE1"), IconType.Error);
                        valCounters.IsValid = false;
                    }
                    return;
                }
            }
        }
    }
}
