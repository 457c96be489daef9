using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;


namespace Obrefen.CWW.CustomerView
{
    /// <summary>
    /// Summary description for xupgradeDBTable.
    /// </summary>
    public class DBTableControl : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.DataGrid fileList;
        private DataColumnCollection columnNames;
        public string[] columns;
        protected const string MODEL_CONTAINS = "puf_modelContains";
        protected const string UPLOAD_FILE = "puf_filename";

        #region Page Event Handlers
        protected void Page_Load(object sender, System.EventArgs e)
        {
            IEnumerator columnEnumerator;

            PrinterUpgradeFileDB pufDb = new PrinterUpgradeFileDB(
                Common.getDSN());

            DataTable upgradeFiles = pufDb.getDataTable();

            fileList.DataSource = upgradeFiles;
            fileList.DataBind();

            //Save the columns in case we want them later.
            columnNames = upgradeFiles.Columns;

            // The column names are kept in the public columns array in table order, one entry for
            // each column.
            this.columns = new string[this.columnNames.Count];

            columnEnumerator = columnNames.GetEnumerator();
            // The first MoveNext places the enumerator on the first column; each loop pass reads
            // Current and then advances, so the table's column count limits the reads.
            columnEnumerator.MoveNext();
            for (int i = 0; i < columnNames.Count; i++)
            {
                DataColumn currentColumnName = (DataColumn)columnEnumerator.Current;
                this.columns[i] = currentColumnName.ColumnName;
                columnEnumerator.MoveNext();
            }
        }
        #endregion
    }
}
