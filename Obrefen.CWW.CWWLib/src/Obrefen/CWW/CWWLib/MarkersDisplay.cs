using System;
using System.Collections;
using System.Data;
using System.Text;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib
{
    public partial class MarkersDisplay : Base
    {
        public const string MARKER_TABLE = "markerTable";

        [Obsolete("Don't use MarkersDisplay(); use MarkersDisplay( GlobalSettings GS ) instead")]
        public MarkersDisplay()
            : base()
        {
        }

        public MarkersDisplay(IGlobalSettings GS)
            : base(GS)
        {
        }

        /// <summary>
        /// level is a percentage 0 to 100; bar widths are in pixels, e.g. 30 gives a 30 px filled
        /// and 70 px empty part, 102 px with the edges.
        /// </summary>
        private string genMeter(int level)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<table width=102><tr><td>");
            sb.Append("<img src=\"~/images/bargraph_edge.gif\" width=\"1\" height=\"12\">");

            if (level > 0)
                sb.Append(String.Format("<img src=\"~/images/bargraph_filled.gif\" width=\"{0}\" height=\"12\">", level));

            if (level < 100)
                sb.Append(String.Format("<img src=\"~/images/bargraph_empty.gif\" width=\"{0}\" height=\"12\">", 100 - level));

            sb.Append("<img src=\"~/images/bargraph_edge.gif\" width=\"1\" height=\"12\">");
            sb.Append("</td></tr></table>");

            return sb.ToString();
        }

        private int calcPercentage(Int64 max, Int64 cur)
        {
            int i;

            // A zero or negative maximum gives 0 to avoid dividing by zero.
            if (max > 0)
                i = (int)(((float)cur / (float)max) * 100);
            else
                i = 0;

            // Clamped to 0..100 because genMeter expects a percentage; e.g. cur 150 of max 100
            // gives 100.
            if (i > 100) i = 100;

            if (i < 0) i = 0;

            return i;
        }

        /// <summary>
        /// Create a datatable to be used to hold marker data.
        /// </summary>
        /// <returns></returns>
        internal DataTable createMarkerTable()
        {
            DataTable dt;

            dt = new DataTable(MARKER_TABLE);

            // Column order follows the case index; every column except the DSC one is a string.
            for (int i = 0; i < 8; i++)
            {
                DataColumn dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 0: dc.ColumnName = "consumable";
                        break;
                    case 1: dc.ColumnName = "tonerSerialNumber";
                        break;
                    case 2: dc.ColumnName = "status";
                        break;
                    case 3: dc.ColumnName = "maxCapacity";
                        break;
                    case 4: dc.ColumnName = "meter";
                        break;
                    case 5: dc.ColumnName = "levelPercent";
                        break;
                    case 6: dc.ColumnName = "consumableType";
                        break;
                    case 7: dc.ColumnName = "markerSupplyType";
                        break;
                    default:
                        break;
                }
                dt.Columns.Add(dc);
            }

            // add the DSC specific column
            if (AppCapabilities.PlatformFamily == FamilyType.DSC)
                dt.Columns.Add(new DataColumn("markerSupplyIndex", typeof(int)));
            return dt;
        }

        private static eCMYK FixupColorantForBrokenDevices(MarkerSuppliesEntry suppliesEntry)
        {
            // Starts at 1 so "Unknown" is never matched; the first colour found in the description
            // wins.
            for (int i = 1; i < colorStrings.Length; i++)
            {
                if ((suppliesEntry.prtMarkersSuppliesDescription != null) && (suppliesEntry.prtMarkersSuppliesDescription.Contains(colorStrings[i])))
                {
                    return (eCMYK)i;
                }
            }
            return eCMYK.UNKNOWN;
        }

        /// <summary>
        /// Array index must equal the eCMYK value, since the index is cast to eCMYK.
        /// </summary>
        private static string[] colorStrings = { "Unknown", "Cyan", "Magenta", "Yellow", "Black" };

        public DataTable PrepareMarkersForDisplay(LanguageDictionary LangObject, String LangID, ArrayList alMarkerEntries)
        {
            this.LangObject = LangObject;
            this.LangID = LangID;
            return PrepareMarkersForDisplay(alMarkerEntries, true);
        }

        /// <summary>
        /// One row per marker supply with a description: the list holds supply entries, or device
        /// answers among which the MarkerSuppliesTables are read (other answers, such as the hr
        /// detail tables DisplayDevice collects for ink-stick usage, add no marker rows).
        /// </summary>
        public DataTable PrepareMarkersForDisplay(ArrayList alMarkerEntries, bool getInkStickUsage)
        {
            DataTable dtMarkers = createMarkerTable();
            ArrayList entries = new ArrayList();
            foreach (object item in alMarkerEntries)
            {
                if (item is MarkerSuppliesEntry)
                    entries.Add(item);
                else if (item is MarkerSuppliesTable && ((MarkerSuppliesTable)item).MarkerEntries != null)
                    entries.AddRange(((MarkerSuppliesTable)item).MarkerEntries);
            }

            foreach (MarkerSuppliesEntry mse in entries)
            {
                if (string.IsNullOrEmpty(mse.prtMarkersSuppliesDescription))
                    continue;

                DataRow newRow = dtMarkers.NewRow();
                newRow["consumable"] = mse.prtMarkersSuppliesDescription;
                newRow["tonerSerialNumber"] = mse.TonerSerialNumber;
                if (mse.prtMarkersSuppliesMaxCapacity > 0)
                    newRow["maxCapacity"] = mse.prtMarkersSuppliesMaxCapacity + " " + Common.getMarkerUnitString(LangObject, LangID, mse.prtMarkersSuppliesSupplyUnit);
                else if (mse.prtMarkersSuppliesMaxCapacity == -1)
                    newRow["maxCapacity"] = LangObject.getString(LangID, "SDE_NONE");
                else
                    newRow["maxCapacity"] = LangObject.getString(LangID, "SDE_UNKNOWN");

                // A level of -3 means "at least some left"; other negative levels are unknown.
                if (mse.prtMarkersSuppliesLevel >= 0 && mse.prtMarkersSuppliesLevel <= mse.prtMarkersSuppliesMaxCapacity)
                {
                    int iPercentRemaining = calcPercentage(mse.prtMarkersSuppliesMaxCapacity, mse.prtMarkersSuppliesLevel);
                    newRow["status"] = iPercentRemaining + "% " + LangObject.getString(LangID, "SDE_REMAINING");
                    newRow["levelPercent"] = iPercentRemaining;
                    newRow["meter"] = genMeter(iPercentRemaining);
                }
                else
                {
                    newRow["status"] = LangObject.getString(LangID, mse.prtMarkersSuppliesLevel == -3 ? "SDE_OK" :
                        (mse.prtMarkersSuppliesLevel >= 0 ? "SDE_INVALID_DATA_RETURNED" : "SDE_UNKNOWN"));
                    newRow["levelPercent"] = -1;
                    newRow["meter"] = "&nbsp;";
                }

                eCMYK colorant = mse.NormalizedColorantIndex;
                if (colorant == eCMYK.UNKNOWN)
                    colorant = FixupColorantForBrokenDevices(mse);
                newRow["consumableType"] = colorant.ToString();
                newRow["markerSupplyType"] = mse.prtMarkerSuppliesType.ToString();
                if (dtMarkers.Columns.Contains("markerSupplyIndex"))
                    newRow["markerSupplyIndex"] = mse.prtMarkerSuppliesIndex;
                dtMarkers.Rows.Add(newRow);
            }
            return dtMarkers;
        }

        public DataTable getMarkerDetails(
            int printerID,
            String LangID,
            String ipAddress,
            String ipxAddress,
            String macAddress,
            String sysObjectID)
        {
            DataTable dtDetails = null;
            Hashtable htDevices = new Hashtable();
            DiscoveryInfo di = new DiscoveryInfo();
            di.PrinterID = printerID;
            di.IPAddress = ipAddress;
            di.IPXAddress = ipxAddress;
            di.MACAddr = macAddress;
            di.SysObjID = sysObjectID;
            ArrayList alDiscInfo = new ArrayList();
            alDiscInfo.Add(di);
            htDevices.Add(printerID, alDiscInfo);
            // The command value 512 selects the device info request passed to GetDeviceInfo.
            int cmd = 512;
            CXrxDeviceInfo myDeviceInfo = Common.getDeviceInfo(GS);

            myDeviceInfo.GetDeviceInfo(ref htDevices, cmd);
            // Cleanup runs only if GetDeviceInfo returns normally; an exception skips it.
            myDeviceInfo.Cleanup();

            alDiscInfo = (ArrayList)htDevices[printerID];

            // The device entry may be removed or replaced by GetDeviceInfo, so its absence returns
            // null.
            if (alDiscInfo == null)
            {
                return null;
            }

            this.LangID = LangID;
            dtDetails = PrepareMarkersForDisplay(alDiscInfo, true);

            return dtDetails;
        }
    }
}
