using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;
using Obrefen.CWW.CWWLib.Entities;


namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Custom column access that forwards each call to the Sql or SqlCe implementation picked at
	/// construction.
	/// </summary>
	public class CustomColumnsDB : BaseDB, ICustomColumnsDB
	{
		private ICustomColumnsDB customColumnsDB = null;
		/// <summary>
		/// Init class.
		/// </summary>
		/// <param name="Dsn"></param>
		public CustomColumnsDB(string Dsn) : base(Dsn)
		{
            // Stays null if the created object is not an ICustomColumnsDB, and later calls then
            // throw.
            customColumnsDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.CustomColumnsDB), typeof(Obrefen.CWW.CWWLib.SqlCe.CustomColumnsDB), null) as ICustomColumnsDB;            
        }

        public void disableProperty(int colID)
        {
            customColumnsDB.disableProperty(colID);
            return;
        }

        public CustomColumns getCustomColMetaData(int intColID)
        {
            return customColumnsDB.getCustomColMetaData(intColID);
        }

        /// <summary>
        /// One method per custom data column, 1 to 5; each forwards to the backend.
        /// </summary>
        public bool getDeviceWithCustomColumnData1Duplicate()
        {
            return customColumnsDB.getDeviceWithCustomColumnData1Duplicate();
        }

        public bool getDeviceWithCustomColumnData2Duplicate()
        {
            return customColumnsDB.getDeviceWithCustomColumnData2Duplicate();
        }

        public bool getDeviceWithCustomColumnData3Duplicate()
        {
            return customColumnsDB.getDeviceWithCustomColumnData3Duplicate();
        }

        public bool getDeviceWithCustomColumnData4Duplicate()
        {
            return customColumnsDB.getDeviceWithCustomColumnData4Duplicate();
        }

        public bool getDeviceWithCustomColumnData5Duplicate()
        {
            return customColumnsDB.getDeviceWithCustomColumnData5Duplicate();
        }

        public bool setCustomColMetaData(int intColID, bool blnEnableFilter, bool blnEnforceUniqueness, bool blnEnable)
        {
            return customColumnsDB.setCustomColMetaData(intColID, blnEnableFilter, blnEnforceUniqueness, blnEnable);
        }
    }
}
