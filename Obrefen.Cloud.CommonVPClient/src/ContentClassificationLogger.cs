namespace Obrefen.Cloud.CommonVPClient
{
  /// <summary>
  /// Content classification logger.
  /// </summary>
  public class ContentClassificationLogger : ClientLogger
  {
    /// <summary>
    /// Log category.
    /// </summary>
    public const string LogCategory = "ContentClassification";

    /// <summary>
    /// initialize content classificaiton log class.
    /// </summary>
    public ContentClassificationLogger()
      : base(null, LogCategory)
    {
    }

    /// <summary>
    /// initialize content classificaiton log class.
    /// </summary>
    /// <param name="logSource">log source.</param>
    public ContentClassificationLogger(string  logSource)
      : base(logSource, LogCategory)
    {
    }
  }
}
