using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;

public class LanguageDictionaryChild : LanguageDictionary
{
    private static LanguageDictionaryChild singletonLangChild = null;
    static private readonly object syncRoot = new object();

    public static LanguageDictionaryChild getInstance()
    {
        lock (syncRoot)
        {
            if (singletonLangChild == null)
                singletonLangChild = new LanguageDictionaryChild();
        }
        return singletonLangChild;
    }

    protected LanguageDictionaryChild()
       : base(new GlobalSettings())
    {
    }

    public string getString(string strLang, string enumName)
    {
         return (MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(GlobalSettings.getInstance().LangObject.getString(strLang, enumName)));
    }

    public string getStringUncoded(string strLang, string enumName)
    {
        return (MimeZo.SecurityProvider.SecurityCommon.SecurityElementEscape(GlobalSettings.getInstance().LangObject.getString(strLang, enumName)));
    }

    public string getStringByEnumName(string strLang, string enumName)
    {
        return (MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode(GlobalSettings.getInstance().LangObject.getStringByEnumName(strLang, enumName)));
    }

}
