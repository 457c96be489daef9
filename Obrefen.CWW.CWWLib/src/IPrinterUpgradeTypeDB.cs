namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data-access contract that looks up control names and URLs for an upgrade type.
    /// </summary>
    internal interface IPrinterUpgradeTypeDB
    {
        string getPrinterControlName(int typeId);
        /// <summary>
        /// This is the Axf variant of getPrinterControlName for the same type ID.
        /// </summary>
        string getPrinterControlNameAxf(int typeId);
        string getPrinterURLByTypeId(int typeId);
    }
}
