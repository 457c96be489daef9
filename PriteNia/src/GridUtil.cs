using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using PCUtil;
using PCM_Utils;
using PriteNia;
/// <summary>
/// Shortens job-history cell text to a fixed width chosen by the column's label key.
/// </summary>
public class GridUtil
{
    /// <summary>
    /// This function trancates each column string to pre-defined size in order to have 
    /// a cleaner presentation of print jobs history
    /// </summary>
    public static string TruncateColStr(string colName, string colValue)
    {
        string retVal = colValue;
        // Fallback width for any label key the switch does not list.
        int maxLength = 50;

        switch (colName)
        {
            case "LBL_SDE_DATE":
                maxLength = PCMConstants.MAX_DATE_COL_LENGTH;
                break;
            case "LBL_SDE_TYPE":
                maxLength = PCMConstants.MAX_TYPE_COL_LENGTH;
                break;
            case "LBL_SDE_ACTION6":
                maxLength = PCMConstants.MAX_ACTION_COL_LENGTH;
                break;
            case "LBL_SDE_DOCUMENT2":
                maxLength = PCMConstants.MAX_DOCUMENT_COL_LENGTH;
                break;
            case "LBL_SDE_PRINTER":
                maxLength = PCMConstants.MAX_PRINTER_COL_LENGTH;
                break;
            case "LBL_SDE_TOTAL_PRICE":
                maxLength = PCMConstants.MAX_PRICE_COL_LENGTH;
                break;
            case "LBL_SDE_IMPRESSIONS":
                maxLength = PCMConstants.MAX_IMPRESSIONS_COL_LENGTH;
                break;
            case "LBL_SDE_COLOR11":
                maxLength = PCMConstants.MAX_COLOR_COL_LENGTH;
                break;
            case "LBL_SDE_SIDES1":
                maxLength = PCMConstants.MAX_SIDES_COL_LENGTH;
                break;
            case "LBL_SDE_MESSAGE":
                maxLength = PCMConstants.MAX_MESSAGE_COL_LENGTH;
                break;
            case "LBL_SDE_MODEL":
                maxLength = PCMConstants.MAX_MODEL_COL_LENGTH;
                break;
            case "LBL_SDE_STATUS":
                maxLength = PCMConstants.MAX_STATUS_COL_LENGTH;
                break;
            case "LBL_SDE_LOCATION":
                maxLength = PCMConstants.MAX_LOCATION_COL_LENGTH;
                break;
            case "LBL_SDE_COLOR_SPEED":
                maxLength = PCMConstants.MAX_SPEED_COL_LENGTH;
                break;
            case "LBL_SDE_BW_SPEED":
                maxLength = PCMConstants.MAX_SPEED_COL_LENGTH;
                break;
            case "LBL_SDE_FINISHING":
                maxLength = PCMConstants.MAX_FINISHING_COL_LENGTH;
                break;
            // The print server column takes the sides column width, not a width of its own.
            case "LBL_SDE_PRINT_SERVER":
                maxLength = PCMConstants.MAX_SIDES_COL_LENGTH;
                break;
            case "LBL_SDE_DRIVER_NAME":
                maxLength = PCMConstants.MAX_DRIVER_NAME_COL_LENGTH;
                break;
        }

        // A null colValue throws here. A value at or under the limit comes back as the same
        // string.
        if (colValue.Length > maxLength)
        {
            // Keeps only the first maxLength characters. With a limit of 10, a 14-character value
            // loses its last 4.
            retVal = colValue.Remove(maxLength, (colValue.Length - maxLength));
        }
        return retVal;
    }
}
