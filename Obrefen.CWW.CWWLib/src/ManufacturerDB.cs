using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for ManufacturerDB.
    /// </summary>
    public class ManufacturerDB : BaseDB, IManufacturerDB, IDisposable
    {
        /// <summary>
        /// Set to null by Dispose, so any call made after disposal throws a null reference.
        /// </summary>
        private IManufacturerDB devDB;

        public ManufacturerDB(string Dsn) : base(Dsn)
        {
            // The "as" cast yields null if the created object lacks IManufacturerDB.
            devDB = CreateDatabaseObject(typeof(Sql.ManufacturerDB), typeof(SqlCe.ManufacturerDB), null) as IManufacturerDB;
		}

        #region IDisposable Members

        /// <summary>
        /// Only drops the reference to the backend object; nothing on it is disposed or closed
        /// here.
        /// </summary>
        public void Dispose()
        {
            devDB = null;
        }
        #endregion

        #region IManufacturerDB Members

        public int addManufacturer(string strManfName)
        {
            return devDB.addManufacturer(strManfName);
        }

        public IDataReader getAllManufacturer()
        {
            return devDB.getAllManufacturer();
        }

        public IDataReader getAllManufacturersInUse()
        {
            return devDB.getAllManufacturersInUse();
        }

        public IDataReader getAllNameAndID()
        {
            return devDB.getAllNameAndID();
        }

        public IDataReader getManufacturerByID(int intManfID)
        {
            return devDB.getManufacturerByID(intManfID);
        }

        /// <summary>
        /// The ref flag reports whether a match was found, so the returned ID alone should not be
        /// taken as proof of a match.
        /// </summary>
        public int getManufacturerID(string strManfName, ref bool boolFoundManufacturerID)
        {
            return devDB.getManufacturerID(strManfName, ref boolFoundManufacturerID);
        }

        public string getManufacturerName(int intManfID)
        {
            return devDB.getManufacturerName(intManfID);
        }

        /// <summary>
        /// Five reference entries, each a name, URL and description triple, passed on in the same
        /// order.
        /// </summary>
        public bool updateManufacturer(
            int intManfID,
            string strManfName,
            string strRef1Name,
            string strRef1URL,
            string strRef1Desc,
            string strRef2Name,
            string strRef2URL,
            string strRef2Desc,
            string strRef3Name,
            string strRef3URL,
            string strRef3Desc,
            string strRef4Name,
            string strRef4URL,
            string strRef4Desc,
            string strRef5Name,
            string strRef5URL,
            string strRef5Desc
            )
        {
            return devDB.updateManufacturer(intManfID,
                strManfName,
                strRef1Name, strRef1URL, strRef1Desc,
                strRef2Name, strRef2URL, strRef2Desc,
                strRef3Name, strRef3URL, strRef3Desc,
                strRef4Name, strRef4URL, strRef4Desc,
                strRef5Name, strRef5URL, strRef5Desc
                );
        }

        /// <summary>
        /// No manufacturer ID is taken; only the five reference names are passed on.
        /// </summary>
        public bool updateManufacturerName(
            string strRef1Name,
            string strRef2Name,
            string strRef3Name,
            string strRef4Name,
            string strRef5Name
            )
        {
            return devDB.updateManufacturerName(
                strRef1Name,
                strRef2Name,
                strRef3Name,
                strRef4Name,
                strRef5Name
                );
        }
        #endregion
    }
}
