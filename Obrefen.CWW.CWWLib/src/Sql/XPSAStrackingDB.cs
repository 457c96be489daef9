using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Obrefen.CWW.CWWLib.interfaces;

#pragma warning disable 1591
namespace Obrefen.CWW.CWWLib.Sql
{
    internal class XPSAStrackingDB : BaseDB, IXPSAStracking
    {
        public XPSAStrackingDB(string Dsn)
            : base(Dsn)
        {
        }

        #region GET
        /// <summary>
        /// Connects with the Dsn parameter, not the one passed to the constructor.
        /// </summary>
        public string GetXPSASDATA(string Dsn)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("GET_XPSASDATA", conn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter dap = new SqlDataAdapter();
            dap.SelectCommand = cmd;
            conn.Open();
            DataSet ds = new DataSet();
            dap.Fill(ds, "XPSASTracking");
            conn.Close();
            string xml;
            using (StringWriter writer = new StringWriter())
            {
                // Only the first table is written; Fill throws first if the procedure returns no
                // result set.
                ds.Tables[0].WriteXml(writer);
                xml = writer.ToString();
            }
            // Stripping the wrapper element leaves one element per row with no single root, so the
            // text is not a whole XML document.
            return xml.Replace("<NewDataSet>", "").Replace("</NewDataSet>", "");
        }
        #endregion
    } // End of XPSAStrackingDB

}
