using System;
using System.Text;
using System.Data;
using System.Collections;

namespace Obrefen.CWW.CWWLib
{
    public class FinisherDisplay : Base
    {
        public const string FINISHER_TABLE = "finisherTable";

        [Obsolete("Don't use FinisherDisplay(); use FinisherDisplay( GlobalSettings GS ) instead")]
        public FinisherDisplay() : base() { }
        public FinisherDisplay(IGlobalSettings GS) : base(GS) { }

        /// <summary>
        /// Builds a 100 pixel wide bar: level pixels filled and 100 - level empty, between two 1
        /// pixel edges, so level 37 gives 37 filled and 63 empty.
        /// </summary>
        private string genMeter(int level)
        {
            StringBuilder bars = new StringBuilder();

            bars.Append("<table width=102><tr><td>");
            bars.Append("<img src=\"~/images/bargraph_edge.gif\" width=\"1\" height=\"12\">");

            // A zero width segment is skipped rather than emitted.
            if (level > 0)
                bars.Append(string.Format("<img src=\"~/images/bargraph_filled.gif\" width=\"{0}\" height=\"12\">", level));

            if (level < 100)
                bars.Append(string.Format("<img src=\"~/images/bargraph_empty.gif\" width=\"{0}\" height=\"12\">", 100 - level));

            bars.Append("<img src=\"~/images/bargraph_edge.gif\" width=\"1\" height=\"12\">");
            bars.Append("</td></tr></table>");

            return bars.ToString();
        }
        /// <summary>
        /// Returns cur as a whole percent of max, clamped to 0..100; max of 0 or less gives 0.
        /// Example: cur 45, max 120 gives 37 after truncation.
        /// </summary>
        private int calcPercentage(long max, long cur)
        {
            int percentage;

            if (max > 0)
                percentage = (int)(((float)cur / (float)max) * 100.0);
            else
                percentage = 0;

            if (percentage > 100)
                percentage = 100;

            if (percentage < 0)
                percentage = 0;

            return percentage;
        }

		private DataTable createFinisherTable()
        {
            DataTable dtFinishers = new DataTable(FINISHER_TABLE);

            // Five string columns; PrepareFinishersForDisplay writes to them by these names.
            for (int j = 0; j < 5; j++)
            {
                DataColumn Column = new DataColumn();

                Column.DataType = System.Type.GetType("System.String");
                switch (j)
                {
                    case 0:
                        {
                            Column.ColumnName = "consumable";
                            break;
                        }
                    case 1:
                        {
                            Column.ColumnName = "status";
                            break;
                        }
                    case 2:
                        {
                            Column.ColumnName = "maxCapacity";
                            break;
                        }
                    case 3:
                        {
                            Column.ColumnName = "meter";
                            break;
                        }
                    case 4:
                        {
                            Column.ColumnName = "levelPercent";
                            break;
                        }
                }

                dtFinishers.Columns.Add(Column);
            }
            return dtFinishers;
        }


        /// <summary>
        /// Stores the language settings on the instance so the overload below uses them.
        /// </summary>
        public DataTable PrepareFinishersForDisplay(LanguageDictionary LangObject, string LangID, ArrayList alFinisherEntries)
        {
            this.LangObject = LangObject;
            this.LangID = LangID;

            return PrepareFinishersForDisplay(alFinisherEntries);
        }
        public DataTable PrepareFinishersForDisplay(ArrayList alFinisherEntries)
        {
            DataTable dtFinishers = createFinisherTable();
            int iPercentRemaining;

            foreach (Obrefen.CWW.Discovery.FinishingDeviceSupplyEntry fde in alFinisherEntries)
            {
                // Entries with no description are left out of the table.
                if ((fde.finisherSuppliesDescription != null) &&
                    (fde.finisherSuppliesDescription.Length > 0))
                {
                    DataRow newRow = dtFinishers.NewRow();

                    newRow["consumable"] = fde.finisherSuppliesDescription;
                    // A positive capacity is shown with its unit; -1 shows the "none" text and any
                    // other value shows "unknown".
                    if (fde.finisherSuppliesMaxCapacity > 0)
                    {
                        newRow["maxCapacity"] = fde.finisherSuppliesMaxCapacity + " " + Common.getFinisherUnitString(LangObject, LangID, (int)fde.finisherSuppliesSupplyUnit);
                    }
                    else if (fde.finisherSuppliesMaxCapacity == -1)
                    {
                        newRow["maxCapacity"] = LangObject.getString(LangID, "SDE_NONE");
                    }
                    else
                    {
                        newRow["maxCapacity"] = LangObject.getString(LangID, "SDE_UNKNOWN");
                    }

                    if (fde.finisherSuppliesSuppliesLevel >= 0)
                    {
                        long curCount;

                        // For this class the level is subtracted from capacity, so a level of 30
                        // in a bin of 100 shows 70.
                        if (fde.finisherSuppliesClass == Obrefen.CWW.Discovery.eMarkersSuppliesClass.sType_binUnused)
                        {
                            curCount = fde.finisherSuppliesMaxCapacity - fde.finisherSuppliesSuppliesLevel;
                        }
                        else
                        {
                            curCount = fde.finisherSuppliesSuppliesLevel;
                        }

                        // A count above capacity is reported as invalid data instead of being
                        // clamped to 100 percent.
                        if (curCount > fde.finisherSuppliesMaxCapacity)
                        {
                            newRow["status"] = LangObject.getString(LangID, "SDE_INVALID_DATA_RETURNED");
                            // Rows without a usable percentage use -1 and a non-breaking space in
                            // place of a meter.
                            newRow["levelPercent"] = -1;
                            newRow["meter"] = "&nbsp;";
                        }
                        else
                        {
                            iPercentRemaining = calcPercentage(fde.finisherSuppliesMaxCapacity, curCount);

                            newRow["status"] = iPercentRemaining + "% " + LangObject.getString(LangID, "SDE_REMAINING");
                            newRow["levelPercent"] = iPercentRemaining;
                            newRow["meter"] = genMeter(iPercentRemaining);
                        }
                    }
                    else if (fde.finisherSuppliesSuppliesLevel == -3)
                    {
                        //special management
                        if (fde.finisherSuppliesClass == Obrefen.CWW.Discovery.eMarkersSuppliesClass.sType_binUnused)
                            newRow["status"] = LangObject.getString(LangID, "SDE_NOT_FULL");
                        else
                            newRow["status"] = LangObject.getString(LangID, "SDE_OK");

                        newRow["levelPercent"] = -1;
                        newRow["meter"] = "&nbsp;";
                    }
                    else
                    {
                        newRow["status"] = LangObject.getString(LangID, "SDE_UNKNOWN");
                        newRow["levelPercent"] = -1;
                        newRow["meter"] = "&nbsp;";
                    }

                    dtFinishers.Rows.Add(newRow);
                }
            }
            return dtFinishers;
        }
    }
}
