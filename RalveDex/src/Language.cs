namespace RalveDex
{
  public class Language
  {

    private static ReflectObject language;

    public static string LangID;

    public static void Initialize(string languageCode)
    {
      // Must run before GetString or ProductName, which otherwise dereference a null static.
      language = new GlobalSettings().LanguageObject;
      // LangID holds the short code ("en"), not the numeric LCID, and GetString passes it on
      // unchanged.
      LangID = LangStringFromID(languageCode);
    }

    public static string LangStringFromID(string langID)
    {

      switch (langID)
      {
        case "1033":
          return "en";
        case "1031":
          return "de";
        case "1036":
          return "fr";
        case "1040":
          return "it";
        case "1046":
          return "pt";
        case "1034":
          return "es";
        case "1041":
          return "ja";
      }
      // Any LCID not listed, including null or a malformed value, falls back to English.
      return "en";

    }

    public static string GetString(string enumName)
    {
      return (string)language.InvokeMethod("getString", LangID, enumName);
    }

    public static string ProductName()
    {
      // Reads a private field by name, so renaming m_productName in the library breaks every
      // dialog title.
      return (string)language.GetPrivateFieldValue("m_productName");
    }

  }

}
