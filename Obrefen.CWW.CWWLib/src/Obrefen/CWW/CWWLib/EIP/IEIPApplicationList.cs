using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.EIP
{
    #region interfaces

    #region EIPApplicationList

    /// <summary>
    /// One row per application name reported for a device at DateInserted.
    /// </summary>
    public interface IEIPApplicationList
    {
        #region properties
        int EIPApplicationListID { get; set; }

        int DeviceID { get; set; }

        DateTime DateInserted { get; set; }

        string ApplicationName { get; set; }
        #endregion properties

    }

    #endregion EIPApplicationList

    #endregion interfaces
}
