using System;

namespace Obrefen.Installer.Platform.Core.Attributes
{
  /// <summary>
  /// Add this attribute to any property on a PropertyBag to exclude that property
  /// from being written to logs
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class DoNotLogAttribute : Attribute
  {
    /// <summary>
    /// A marker with no data; only its presence on a property matters.
    /// </summary>
    public DoNotLogAttribute()
      : base()
    {
    }
  }

  /// <summary>
  /// Add this attribute to any property on a PropertyBag to obfuscate or hide that property's values
  /// from being written to logs. The value of the PropertyBag itself will still be passed to the PowerShell
  /// scripts - we are only hiding the value in the logs
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class MaskInLogsAttribute : Attribute
  {

    /// <summary>
    /// Unlike DoNotLog, the property is still written to logs, but with its value hidden.
    /// </summary>
    public MaskInLogsAttribute()
      : base()
    {
    }
  }
}
