namespace Obrefen.CWW.CWWLib
{
    using System.Data;

    /// <summary>
    /// Contract for updating one DataRow exposed through Row.
    /// </summary>
    internal interface IRecordUpdater
    {
        DataRow Row
        {
            get;
        }
        void Update();
        /// <summary>
        /// Updates the row using the named key instead of the default one.
        /// </summary>
        void Update(string keyName);
    }
}
