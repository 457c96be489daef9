using System;

using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    public class PrintControlRuleSubmissionTimeEntryData 
    {
        #region Private data members
        
        private DayOfWeek m_StartDay = DayOfWeek.Monday;
        /// <summary>
        /// All fields default to Monday 00:00, so a new entry has equal start and end times.
        /// </summary>
        private byte m_StartHour = 0;
        private byte m_StartMinute = 0;

        private DayOfWeek m_EndDay = DayOfWeek.Monday;
        private byte m_EndHour = 0;
        private byte m_EndMinute = 0;

        #endregion

        #region Public methods for accessing data

        public DayOfWeek StartDay
        {
            get { return m_StartDay; }
            set { m_StartDay = value; }
        }

        public byte StartHour
        {
            get { return m_StartHour; }
            set 
            {
                // DateTime.MaxValue.Hour is 23 and Minute is 59, so these setters accept hours 0
                // to 23 and minutes 0 to 59; bytes cannot be negative.
                if (value <= DateTime.MaxValue.Hour)
                {
                    m_StartHour = value;
                }
                else
                {
                    throw new DMException("Attempted to set PrintControlRuleSubmissionTimeEntryData.StartHour to an invalid value");
                }
            }
        }

        public byte StartMinute
        {
            get { return m_StartMinute; }
            set 
            {
                if (value <= DateTime.MaxValue.Minute)
                {
                    m_StartMinute = value;
                }
                else
                {
                    throw new DMException("Attempted to set PrintControlRuleSubmissionTimeEntryData.StartMinute to an invalid value");
                }
            }
        }

        public DayOfWeek EndDay 
        {
            get { return m_EndDay; }
            set { m_EndDay = value; }
        }

        public byte EndHour 
        {
            get { return m_EndHour; }
            set 
            {
                if (value <= DateTime.MaxValue.Hour)
                {
                    m_EndHour = value;
                }
                else
                {
                    throw new DMException("Attempted to set PrintControlRuleSubmissionTimeEntryData.EndHour to an invalid value");
                }
            }
        }

        public byte EndMinute 
        {
            get { return m_EndMinute; }
            set 
            {
                if (value <= DateTime.MaxValue.Minute)
                {
                    m_EndMinute = value;
                }
                else
                {
                    throw new DMException("Attempted to set PrintControlRuleSubmissionTimeEntryData.EndMinute to an invalid value");
                }
            }
        }

        #endregion

        #region Public methods for convenience

        /// <summary>
        /// Covers from 00:00 on the given day to 00:00 on the next day; Saturday wraps to Sunday
        /// because Sunday is 0 and Saturday is 6 in DayOfWeek.
        /// </summary>
        public void SetAllDay(DayOfWeek day)
        {
            StartDay = day;
            if (StartDay == DayOfWeek.Saturday)
            {
                EndDay = DayOfWeek.Sunday;
            }
            else
            {
                EndDay = (DayOfWeek)((int)StartDay + 1);
            }
            EndMinute = 0;
            EndHour = 0;
            StartMinute = 0;
            StartHour = 0;
        }

        /// <summary>
        /// Checks only the times, not the days, so any midnight-to-midnight span counts, including
        /// one spanning several days.
        /// </summary>
        public bool IsAllDay()
        {
            return ((StartHour == 0) &&
                    (StartMinute == 0) &&
                    (EndHour == 0) &&
                    (EndMinute == 0));
        }

        /// <summary>
        /// Both bounds are exclusive because AreTimesOrdered uses strict comparisons. If start is
        /// not before end, the span wraps past the end of the week, and either condition is enough.
        /// </summary>
        private bool IncludesTime(DayOfWeek day, byte hour, byte minute)
        {
            bool retVal = false;
            bool IncludesMidnight = (!AreTimesOrdered(StartDay, StartHour, StartMinute, EndDay, EndHour, EndMinute));

            bool TimeIsBeforeEnd = AreTimesOrdered(day, hour, minute, EndDay, EndHour, EndMinute);
            bool TimeIsAfterStart = AreTimesOrdered(StartDay, StartHour, StartMinute, day, hour, minute);

            if (IncludesMidnight)
            {
                retVal = (TimeIsBeforeEnd || TimeIsAfterStart);
            }
            else
            {
                retVal = (TimeIsBeforeEnd && TimeIsAfterStart);
            }

            return retVal;
        }

        /// <summary>
        /// Endpoint checks in both directions catch partial overlap and containment. Touching
        /// spans, where one ends exactly when the other starts, are not counted because the bounds
        /// are exclusive.
        /// </summary>
        public bool IsOverlapping(PrintControlRuleSubmissionTimeEntryData otherEntry)
        {
            bool retVal = false;

            // Simple equality check first
            if ((StartDay == otherEntry.StartDay) &&
                (StartHour == otherEntry.StartHour) &&
                (StartMinute == otherEntry.StartMinute) &&
                (EndDay == otherEntry.EndDay) &&
                (EndHour == otherEntry.EndHour) &&
                (EndMinute == otherEntry.EndMinute))
            {
                retVal = true;
            }
            else if (IncludesTime(otherEntry.StartDay, otherEntry.StartHour, otherEntry.StartMinute))
            {
                retVal = true;
            }
            else if (IncludesTime(otherEntry.EndDay, otherEntry.EndHour, otherEntry.EndMinute))
            {
                retVal = true;
            }
            else if (otherEntry.IncludesTime(StartDay, StartHour, StartMinute))
            {
                retVal = true;
            }
            else if (otherEntry.IncludesTime(EndDay, EndHour, EndMinute))
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true if the times are within the normal ordering horizon. If the times are not ordered
        /// it implies the submission time "wraps" the end of the week.
        /// </summary>
        /// <param name="day1"></param>
        /// <param name="hour1"></param>
        /// <param name="minute1"></param>
        /// <param name="day2"></param>
        /// <param name="hour2"></param>
        /// <param name="minute2"></param>
        /// <returns></returns>
        private static bool AreTimesOrdered(DayOfWeek day1, byte hour1, byte minute1,
                                            DayOfWeek day2, byte hour2, byte minute2)
        {
            // True only when the second time is strictly later within Sunday-to-Saturday order;
            // equal times return false. For example, Sat 22:00 to Sun 02:00 is unordered.
            bool retVal = false;

            if ((day2 != day1) && (day2 > day1))
            {
                retVal = true;
            }
            else if (day2 == day1)
            {
                if (hour2 > hour1)
                {
                    retVal = true;
                }
                else if ((hour2 == hour1)
                    && (minute2 > minute1))
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        #endregion
    }
}
