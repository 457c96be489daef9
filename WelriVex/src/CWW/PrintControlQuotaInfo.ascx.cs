using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Microsoft.Security.Application;

namespace Obrefen.CWW
{
/// <summary>
/// Shows the current quota period with its elapsed and remaining time; callers may set DateStart
/// and DateEnd, otherwise defaults are worked out at prerender.
/// </summary>
public class PrintControlQuotaInfo : CWWBaseControl
{
    protected System.Web.UI.WebControls.Table       Table4;
    protected System.Web.UI.WebControls.TableRow    TableRow3;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     StyledLabel22;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     mCurrentPeriod;
    protected System.Web.UI.WebControls.TableRow    TableRow4;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     StyledLabel23;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     mDuration;
    protected System.Web.UI.WebControls.TableRow    TableRow5;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     StyledLabel24;
    protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel     mRemaining;
    public DateTime DateStart
    {
        get
        {
            try
            {
                if (ViewState["DateStart"] != null)
                    return (DateTime)ViewState["DateStart"];
                // A date a thousand years back marks "not set"; OnPreRender treats anything older
                // than ten years as unset.
                return DateTime.Now.AddYears(-1000);
            }
           	catch (InvalidCastException)
            {
            	// A value of the wrong type in view state is treated the same as a missing one.
            	return DateTime.Now.AddYears(-1000);
            }
            
        }
        set { ViewState["DateStart"] = value; }
    }
    public DateTime DateEnd
    {
        get
        {
            try
            {
                if (ViewState["DateEnd"] != null)
                    return (DateTime)ViewState["DateEnd"];
                return DateTime.Now.AddYears(-1000);
            }
           	catch (InvalidCastException)
            {
            	return DateTime.Now.AddYears(-1000);
            }
        }
        set { ViewState["DateEnd"] = value; }
    }

    protected override void OnLoad(System.EventArgs e)
    {
        base.OnLoad(e);
    }

    /// <summary>
    /// The dates are resolved here rather than in OnLoad, so values set by the parent page during
    /// its own load are seen.
    /// </summary>
    protected override void OnPreRender(System.EventArgs e)
    {
        base.OnPreRender(e);
        var QuotaCycleSchedulerEvent = new SchedulerEvent(GS, "PrintControlQuotaCycleXDM");
        var QuotaSettingsDefault = DeviceManagement.PrintControl.PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(DeviceManagement.PrintControl.PrintControlQuotaMode.System);
        //Check If the DateStart Time Calculated based on cycle history        
        var startTime = DateStart < DateTime.Now.AddYears(-10) ? QuotaSettingsDefault.CycleStartDate : DateStart;
        // If the system default cycle start is also unset or ancient, the period starts now.
        startTime = startTime < DateTime.Now.AddYears(-10) ? DateTime.Now : startTime;
        // An unset end falls back to the next run of the quota cycle scheduler event.
        PaintPrintQuotaSchedule(startTime, (DateEnd < DateTime.Now.AddYears(-10) ? QuotaCycleSchedulerEvent.NextScheduledTime : DateEnd));
    }

    private void PaintPrintQuotaSchedule(DateTime dateStart, DateTime dateEnd)
    {
        dateStart = dateStart.ToLocalTime();
        // Arguments go end first: DateDiff takes the later date as d2.
        var CycleStartObject = DateDiff(dateEnd, dateStart);
        // An empty result means the period is reversed, already over or starts over fifty years
        // ago, so "none" is shown instead.
        if (CycleStartObject.Count > 0)
        {
            mCurrentPeriod.Text = dateStart.ToString() + @" " + getString("SDE_TO1") + @" " + dateEnd.ToString();
            var CycleStart = LocalizeDateDiff(CycleStartObject);
            mDuration.Text = CycleStart[0];
            mRemaining.Text = CycleStart[1];
        }
        else
            mCurrentPeriod.Text = getString("SDE_NONE");
    }

    /// <summary>
    /// Returns [whole months, leftover days, days remaining until d2], or an empty list when d2 is
    /// before d1, d2 is already past, or d1 is older than fifty years.
    /// </summary>
    private List<int> DateDiff(DateTime d2, DateTime d1)
    {
        List<int> results = new List<int>();
        if (d2.CompareTo(d1) < 0)
            return results;
        if (d2.CompareTo(DateTime.Now) < 0)
            return results;
        if (d1.CompareTo(DateTime.Now.AddYears(-50)) < 0)
            return results;
        int days1 = d1.Day;
        int days2 = d2.Day;

        int months1 = d1.Month;
        int months2 = d2.Month;

        int years1 = d1.Year;
        int years2 = d2.Year;
        int months = (years2 - years1) * 12 + (months2 - months1);
        int days = 0;
        // Calendar borrow: if the end day is earlier in its month than the start day, one month is
        // dropped and days count from the start day in the previous month. For example, from 31
        // Jan to 2 Mar: months = 2, then 1, and days counting from 29 Feb give 2.
        if (days2 < days1)
        {
            months--;
            DateTime d;
            // The day is clamped to the length of the prior month so that 31 does not fail in a
            // 30-day month.
            if (months2 > 1)
                d = new DateTime(years2, months2 - 1, Math.Min(days1, DateTime.DaysInMonth(years2, months2 - 1)));
            else
                d = new DateTime(years2 - 1, 12, days1);
            days = (d2 - d).Days;
        }
        else
        {
            days = days2 - days1;
        }
        results.Add(months);
        results.Add(days);
        // Remaining days are truncated toward zero, so less than a full day left shows 0.
        results.Add((d2 - DateTime.Now).Days);
        return results;
    }

    private List<string> LocalizeDateDiff(List<int> DateDiff)
    {
        List<string> results = new List<string>();
        if (DateDiff.Count == 0)
            return results;
        // A count of exactly 1 takes the singular word; 0 takes the singular word too, because
        // only values above 1 use the plural.
        results.Add(DateDiff[0] + " " + (DateDiff[0] > 1 ? getString("SDE_MONTHS3") : getString("SDE_MONTH")) + ", " + DateDiff[1] + " " + (DateDiff[1] > 1 ? getString("SDE_DAYS1") : getString("SDE_DAY")));
        results.Add(DateDiff[2] + " " + (DateDiff[2] > 1 ? getString("SDE_DAYS1") : getString("SDE_DAY")));
        return results;
    }
    
}
}
