using System;
using Obrefen.CWW.CWWLib.Entities;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Custom column settings. In this edition only getCustomColMetaData reads data; all other
    /// members throw on every call.
    /// </summary>
    class CustomColumnsDB : BaseDB, ICustomColumnsDB
    {
        public CustomColumnsDB(string Dsn) : base(Dsn)
        {
        }

        public void disableProperty(int colID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the flags for one custom column. If no row matches, the result is a new object
        /// with default flags and CCId left unset.
        /// </summary>
        public CustomColumns getCustomColMetaData(int intColID)
        {
            string strSQL = @"  select * 
                                from [customColumns]
                                where ( [customColumns].[cc_id] = {0} )";

            // The column ID is an int, so formatting it into the SQL yields only digits, for
            // example "[cc_id] = 3".
            strSQL = string.Format(strSQL, intColID);
            var customCols = new CustomColumns();
            // The using block disposes the reader even when a conversion throws.
            using (var dr = XDADbHelper.ExecuteReader(this.Dsn, CommandType.Text, strSQL))
            {
                if (dr != null)
                {
                    // If several rows match, the values from the last row are kept.
                    while (dr.Read())
                    {
                        customCols.CCId = intColID;
                        // A DBNull in any of these columns makes Convert.ToBoolean throw.
                        customCols.FilterEnabled = Convert.ToBoolean(dr["cc_filterEnabled"]);
                        customCols.EnforceUniqness = Convert.ToBoolean(dr["cc_enforceUniqueness"]);
                        customCols.enabled = Convert.ToBoolean(dr["cc_enabled"]);
                    }
                }

            }

            return customCols;
        }

        public bool getDeviceWithCustomColumnData1Duplicate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool getDeviceWithCustomColumnData2Duplicate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool getDeviceWithCustomColumnData3Duplicate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool getDeviceWithCustomColumnData4Duplicate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool getDeviceWithCustomColumnData5Duplicate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool setCustomColMetaData(int intColID, bool blnEnableFilter, bool blnEnforceUniqueness, bool blnEnable)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
