namespace Obrefen.CWW.CWWLib.Interfaces
{
    public interface IConfigSetDCFeatures
    {
        /// <summary>
        /// Scores one device property against the selected value for a printer.
        /// </summary>
        int GetDCPropertyScore(int printerID, int deviceProperty, string selectedValue);
    }
}
