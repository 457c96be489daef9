// CWWLib's CStringList (not among the files), written from TableControlUtils, its only caller: the field names
// of the [language] string table rows that LanguageDB.findStringIdForString returns.
namespace Obrefen.CWW.CWWLib
{
    public class CStringList
    {
        /// <summary>The English text of a string.</summary>
        public const string FLD_STRING_L_EN = "l_en";
    }
}
