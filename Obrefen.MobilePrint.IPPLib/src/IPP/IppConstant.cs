namespace Obrefen.MobilePrint.IPPLib.IPP {
  using System;

  /// <summary>
  /// 值启始符号
  /// </summary>
  public enum IppValueTag : byte {
    #region Out-of-Band Value Tags
    Unsupported = 0x10,
    Unknown = 0x12,
    NoValue = 0x13,
    #endregion

    #region Integer Value Tags
    Integer = 0x21,
    Boolean = 0x22,
    Enum = 0x23,
    #endregion

    #region Octet-String Value Tags
    OctetString = 0x30,
    DateTime = 0x31,
    Resolution = 0x32,
    RangeOfInteger = 0x33,
    /// <summary>
    /// Collection values sit between BegCollection and EndCollection.
    /// </summary>
    BegCollection = 0x34,
    TextWithLanguage = 0x35,
    NameWithLanguage = 0x36,
    EndCollection = 0x37,
    #endregion

    #region Character Value Tags
    TextWithoutLanguage = 0x41,
    NameWithoutLanguage = 0x42,
    Keyword = 0x44,
    Uri = 0x45,
    UriScheme = 0x46,
    Charset = 0x47,
    NaturalLanguage = 0x48,
    MimeMediaType = 0x49,
    MemberAttrName = 0x4A,
    #endregion
  }

  /// <summary>
  /// A group tag opens each attribute group; EndOfAttributes closes the last one.
  /// </summary>
  public enum IppGroupTag : byte {
    OperationAttributes = 0x01,
    JobAttributes = 0x02,
    EndOfAttributes = 0x03,
    PrinterAttributes = 0x04,
    UnsupportedAttributes = 0x05,
  }

  public enum IppResolutionUnit : sbyte {
    Dpi = 0x03,
    Dpcm = 0x04,
  }

  /// <summary>
  /// Holds both bounds of a range of integers, lower first.
  /// </summary>
  internal struct RangeValue {
    public int Lower;
    public int Upper;
  }
}
