namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Values shared by the printer-default config-set settings. The paper management control lists
    /// ValueEnum's numbers and stores them in EnableNearestMatchValue / EnableReplaceValue (and the
    /// pop-up setting); Invalid marks a setting not yet read (numbers not among the files: -1 as the
    /// other config-set "not read" values, then disable 0 and enable 1).
    /// </summary>
    public static class DefaultConfigSet
    {
        public enum ValueEnum
        {
            Invalid = -1,
            Disable = 0,
            Enable = 1
        }
    }
}
