using System;
using System.Data;
using System.Web;
using System.Web.UI;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// The list of downloaded network drivers on the driver staging page: one row per driver
    /// (model, driver, OS type, download date, accepted) with a check box, whose checked driver IDs
    /// the page hands to its actions.
    /// </summary>
    public class networkdrivertable : CWWBaseControl
    {
        private static readonly string[] columns = { "ndi_model", "ndi_infDriver", "ndi_osType", "ndi_downloadDate", "ndi_accept" };

        private DataTable drivers;

        protected override void OnLoad(EventArgs e)
        {
            if (drivers == null)
            {
                refresh();
            }
            base.OnLoad(e);
        }

        /// <summary>Reads the drivers again from the database.</summary>
        public void refresh()
        {
            drivers = new DataTable();
            using (IDataReader reader = new DriverInfoDB(GS.Dsn).getNetworkDrivers())
            {
                drivers.Load(reader);
            }
        }

        /// <summary>The IDs of the drivers checked in the posted form.</summary>
        public string[] getSelectedRows()
        {
            string posted = Request.Form[UniqueID];
            return string.IsNullOrEmpty(posted) ? new string[0] : posted.Split(',');
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<table class=\"dataGrid\"><tr><th></th>");
            foreach (string column in columns)
            {
                writer.Write("<th>" + HttpUtility.HtmlEncode(Table.translateColumn(column.ToLower(), (LanguageDictionary)LangObject, LangID)) + "</th>");
            }
            writer.Write("</tr>");
            if (drivers != null)
            {
                foreach (DataRow row in drivers.Rows)
                {
                    writer.Write("<tr><td><input type=\"checkbox\" name=\"" + UniqueID + "\" value=\""
                        + HttpUtility.HtmlAttributeEncode(Convert.ToString(row["ndi_driverID"])) + "\" /></td>");
                    foreach (string column in columns)
                    {
                        string value = drivers.Columns.Contains(column) ? Convert.ToString(row[column]) : "";
                        writer.Write("<td>" + HttpUtility.HtmlEncode(value) + "</td>");
                    }
                    writer.Write("</tr>");
                }
            }
            writer.Write("</table>");
        }
    }
}
