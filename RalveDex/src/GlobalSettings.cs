namespace RalveDex
{
  public class GlobalSettings
  {
    private ReflectObject gs;

    public GlobalSettings()
    {
      // Loads the class by name from the Obrefen.CWW.CWWLib assembly at run time, so a missing
      // assembly or renamed class fails here.
      this.gs = new ReflectObject("GlobalSettings");
    }

    /// <summary>
    /// Get the Language instance that this class uses for localized retrieval of strings.
    /// </summary>
    public ReflectObject LanguageObject
    {
      get { return new ReflectObject(gs.GetPropertyValue("LangObject")); }
    }

  }
}
