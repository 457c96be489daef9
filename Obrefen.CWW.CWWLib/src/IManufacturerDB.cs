using System.Data;

namespace Obrefen.CWW.CWWLib
{
    #region IManufacturerDB Interface
    /// <summary>
    /// Interface for manufacturers.
    /// </summary>
    internal interface IManufacturerDB
    {
        /// <summary>
        /// Returns the integer id assigned to the new manufacturer name.
        /// </summary>
        int addManufacturer(string strManfName);
        /// <summary>
        /// Each reader-returning member hands back an open IDataReader, which the caller must
        /// dispose so its connection is released.
        /// </summary>
        IDataReader getAllManufacturer();
        IDataReader getAllManufacturersInUse();
        IDataReader getAllNameAndID();
        IDataReader getManufacturerByID(int intManfID);
        /// <summary>
        /// The ref flag separates "not found" from a real id, so callers should check the flag
        /// before trusting the returned value.
        /// </summary>
        int getManufacturerID(string strManfName, ref bool boolFoundManufacturerID);
        string getManufacturerName(int intManfID);
        /// <summary>
        /// Reference entries come as five fixed name, URL and description triples, so a sixth
        /// reference cannot be stored through this call.
        /// </summary>
        bool updateManufacturer(int intManfID, string strManfName,
                                string strRef1Name, string strRef1URL, string strRef1Desc,
                                string strRef2Name, string strRef2URL, string strRef2Desc,
                                string strRef3Name, string strRef3URL, string strRef3Desc,
                                string strRef4Name, string strRef4URL, string strRef4Desc,
                                string strRef5Name, string strRef5URL, string strRef5Desc);
        bool updateManufacturerName(string strRef1Name, string strRef2Name, string strRef3Name, string strRef4Name, string strRef5Name);
    }
    #endregion
}
