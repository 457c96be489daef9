using System;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs
{
   /// <summary>
   /// Class contains all the static methods that are useful to the Graph generation process.
   /// </summary>
    class GraphUtility
    {
        public const string TITLE_META_TAG     = "title";
        public const string X_AXIS_META_TAG    = "xaxis";
        public const string Y_AXIS_META_TAG    = "yaxis";
        public const string PERCENTAGE_META_TAG = "Percentage: ";
        public const string SESSION_CRITERIA = "session";

       /// <summary>
       /// Internal class shall not be instantiated.
       /// </summary>
       private GraphUtility() { }

       /// <summary>
       /// Determine if the newDate has exceeded the interval limits.
       /// </summary>
       /// <param name="oldDate"></param>
       /// <param name="newDate"></param>
       /// <param name="interval"></param>
       /// <returns></returns>
        public static bool DateExceedInterval(System.DateTime oldDate, System.DateTime newDate, Interval interval)
        {
            // The checks below compare the total length of the TimeSpan in the interval's unit;
            // a negative difference never exceeds.
            System.TimeSpan difference = newDate - oldDate;
            bool exceeded = false;

            // Month and Year are approximated as 30 and 365 days; a DateUnit not listed here
            // always returns false.
            switch (interval.DateUnit)
            {
                case DateUnit.Second:
                    if (difference.TotalSeconds >= 1)
                        exceeded = true;
                    break;
                case DateUnit.Minute:
                    if (difference.TotalMinutes >= 1)
                        exceeded = true;
                    break;
                case DateUnit.Hour:
                    if (difference.TotalHours >= 1)
                        exceeded = true;
                    break;
                case DateUnit.Day:
                    if (difference.Days >= 1)
                        exceeded = true;
                    break;
                case DateUnit.Month:
                    if (difference.Days >= 30)
                        exceeded = true;
                    break;
                case DateUnit.Year:
                    if (difference.Days >= 365)
                        exceeded = true;
                    break;
            }
            return exceeded;
        }

       /// <summary>
       /// Check to see if an object is of type DBNull and convert it to be zero.
       /// </summary>
       /// <param name="item"></param>
       /// <returns>Converts DBNull to integer 0, otherwise, the same item is returned.</returns>
        public static object HandleDBNull(object item)
        {
            // Calling GetType on a null item throws, so the caller must pass DBNull rather than
            // null for missing values.
            if (item.GetType() == typeof(DBNull))
                return 0;
            return item;
        }

       /// <summary>
       /// This method was created for interm use only. This method will resolve a visible graph issue.
       /// The chart is unable to draw values that are negative. This feature will determine if values returned are
       /// negative and convert them to positive.
       /// </summary>
       /// <param name="value">The value being returned from the DB that returns either negative or positive</param>
       /// <returns>Returns positive value, adjusted for zero, ensuring a visible bar on the graph</returns>
        internal static double ConvertNegativeUsageValues(double value)
        {
            double adjustValue = value;

            // Negative values are mirrored and raised by one, so -5 becomes 6 and -0.5 becomes
            // 1.5; zero and positive values pass through unchanged.
            if (value < 0)
            {
                adjustValue = value * -1 + 1;
            }

            return adjustValue;
        }
    }
}
