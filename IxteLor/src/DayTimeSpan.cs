using System;

namespace IxteLor
{
  public struct DayTimeSpan
  {
    private DayOfWeek m_dayOfWeek;
    private TimeSpan m_startTimeOfDay;
    private TimeSpan m_endTimeOfDay;

    #region Constructor
    public DayTimeSpan(DayOfWeek dayOfWeek, uint startHour,
      uint startMinute, uint endHour, uint endMinute)
    {
      m_dayOfWeek = dayOfWeek;

      // Hours must be 0–23 and minutes 0–59. Start and end are not compared with each other.
      if(startHour > 23 || endHour > 23 ||
        startMinute > 59 || endMinute > 59)
      {
        throw new ArgumentException("Invalid time argument encountered!");
      }

      m_startTimeOfDay = new TimeSpan((int) startHour,
        (int) startMinute, 0);
      m_endTimeOfDay = new TimeSpan((int) endHour,
        (int) endMinute, 0);
    }
    #endregion

    #region Properties
    public string DayOfWeekAsString
    {
      get
      {
        return m_dayOfWeek.ToString();
      }
    }

    public string StartTimeOfDayAsString
    {
      get
      {
        return FormatTimeOfDayString(m_startTimeOfDay.ToString());
      }
    }

    public string EndTimeOfDayAsString
    {
      get
      {
        return FormatTimeOfDayString(m_endTimeOfDay.ToString());
      }
    }
    #endregion

    #region Overrides
    public override string ToString()
    {
      return DayOfWeekAsString + " " + StartTimeOfDayAsString + "-"
        + EndTimeOfDayAsString;
    }
    #endregion

    public bool IsDateTimeWithinRange(DateTime submissionDateTime)
    {
      // Only the stored weekday can match, so a window never carries past midnight into the next
      // day.
      if(submissionDateTime.DayOfWeek == m_dayOfWeek)
      {
        // 12 AM -> 12 AM daily
        if(m_startTimeOfDay.Hours == 0 && m_startTimeOfDay.Minutes == 0
          && m_endTimeOfDay.Hours == 0 && m_endTimeOfDay.Minutes == 0)
        {
          // 12:00 AM - 12:00 AM treated as daily; automatically within range
          return true;
        }
        // Start is inclusive and end exclusive. For 09:30–17:15, 09:29 gives false, 09:30 true,
        // 12:00 true, 17:14 true and 17:15 false.
        if(submissionDateTime.Hour > m_startTimeOfDay.Hours
          && submissionDateTime.Hour < m_endTimeOfDay.Hours)
        {
          // OK as long as time is > start hour and < end hour
          return true;
        }
        else if(submissionDateTime.Hour == m_startTimeOfDay.Hours)
        {
          // In the same hour as start time; start minute
          // must be >= minutes and end minute must be >
          if(submissionDateTime.Hour == m_endTimeOfDay.Hours)
          {
            // Even though submission time is same hour as start time,
            // must also be same hour as end time; minutes must be within:
            if(submissionDateTime.Minute >= m_startTimeOfDay.Minutes
              && submissionDateTime.Minute < m_endTimeOfDay.Minutes)
            {
              return true;
            }
          }
          else
          {
            // Not same hour as end time, therefore must be >= minutes:
            if(submissionDateTime.Minute >= m_startTimeOfDay.Minutes)
            {
              return true;
            }
          }
        }
        else if(submissionDateTime.Hour == m_endTimeOfDay.Hours
          && submissionDateTime.Minute < m_endTimeOfDay.Minutes)
        {
          // Same end hour but must be at least < the minute of end time
          return true;
        }
      }

      return false;
    }

    private string FormatTimeOfDayString(string timeOfDayUnformattedString)
    {
      // For values under a day TimeSpan.ToString gives hh:mm:ss, so the first five characters are
      // hh:mm. For example, 9:05 gives "09:05:00" and then "09:05".
      return timeOfDayUnformattedString.Substring(0, 5);
    }
  }
}
