using System.Data;

namespace Obrefen.CWW.CWWLib
{
    #region INTPrintInfoDB Interface
    /// <summary>
    /// Interface for print driver information.
    /// </summary>
    internal interface INTPrintInfoDB
    {
        /// <summary>
        /// Matching on model and manufacturer is by likeness, so the reader can hold several driver
        /// rows or none.
        /// </summary>
        IDataReader getDriverLikeModelAndManuf(string model, string manufacturer);
    }
    #endregion
}
