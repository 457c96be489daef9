namespace Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults
{
    /// <summary>
    /// One row of a device's localization table (prtLocalizationTable) as Multinational.LanguageCollection
    /// holds it: the language and country codes of the table index, which the multinational and front
    /// panel controls list as "language|country".
    /// </summary>
    [System.Serializable]
    public class PrinterLocalizationTableEntry
    {
        public int PrtConsoleLocalizationIndex { get; set; }

        public string PrtConsoleLocalizationLanguage { get; set; }

        public string PrtConsoleLocalizationCountry { get; set; }
    }
}
