using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Binds the upgrade file table to the grid and records its column names in the public columns
    /// array.
    /// </summary>
    public class DBTableControl : System.Web.UI.UserControl
    {
        protected DataGrid fileList;

        protected const string MODEL_CONTAINS = "puf_modelContains";
        protected const string UPLOAD_FILE = "puf_filename";

        private DataColumnCollection columnNames;
        public string[] columns;

        protected void Page_Load(object _sender, EventArgs e)
        {
            PrinterUpgradeFileDB puDB = new PrinterUpgradeFileDB(Common.getDSN());
            DataTable puTable = puDB.getDataTable();
            fileList.DataSource = puTable;

            // The grid is rebound on every load, postbacks included.
            fileList.DataBind();

            DataView view = new DataView(puTable);
            columnNames = puTable.Columns;

            columns = new string[columnNames.Count];

            System.Collections.IEnumerator enumerator = columnNames.GetEnumerator();
            // The enumerator is advanced before the loop so Current holds the first column; the
            // loop count follows columnNames.Count, so an empty table never reads Current.
            enumerator.MoveNext();
            for (int i = 0; i < columnNames.Count; i++)
            {
                DataColumn dataColumn = (DataColumn)enumerator.Current;
                columns[i] = dataColumn.ColumnName;
                enumerator.MoveNext();
            }
        }
    }
}
