using System;

namespace MimeZo.Discovery.CommunicationProtocol.Entities
{
  /// <summary>
  /// Values start at 1, so an unset ControlType matches no control kind.
  /// </summary>
  public enum HTMLControlType
  {
    TextBox = 1,
    CheckBox = 2,
    Hidden = 3,
    Select = 4,
    Radio = 5,
    Password = 6,
    // The names the HTTP protocol manager and the stored parser settings use.
    Text = TextBox,
    CHECKBOX = CheckBox,
    RadioButton = Radio,
    Label = 7
  }
  public enum HTMLParsingType
  {
    /// <summary>
    /// Un-Parsed - either no conversion may be needed or the conversion needed may be a one - one mapping
    /// </summary>
    Direct = 1,
    /// <summary>
    /// Regular Expression based parsing
    /// </summary>
    RegEx = 2,
    RegExWithIndex = 3,
    RegExLevel2 = 4,
    RegExLevel3 = 5,
    RegExUrlLookUp = 6,
    DirectAndMultipleControls = 7,
    RegExWithSingleLine = 8,
    XmlXPath = 9,
    // The names the HTTP protocol manager and the discovery data layer use.
    None = 0,
    ELEMENT_PARSING = Direct,
    REGEX_PARSING = RegEx,
    INDEXED_REGEX_PARSING = RegExWithIndex,
    ARRAY_REGEX_PARSING = RegExLevel2,
    CONCAT_ELEMENTS = DirectAndMultipleControls,
    MULTILINE_REGEX_PARSING = RegExWithSingleLine,
    XPATH_PARSING = XmlXPath
  }

  public enum DevicePropertyDataTypes
  {
    Integer = 1,
    String = 2
  }
  public class HTTPProperties
  {
    public HTMLControlType ControlType { get; set; }

    /// <summary>
    /// Id and name of the control written to when changing a setting.
    /// </summary>
    public String ControlID_Set { get; set; }
    public String ControlName_Set { get; set; }


    public HTMLParsingType ParsingType { get; set; }

    /// <summary>
    /// Meaning of each ParserInfo slot depends on ParsingType; unused slots stay null.
    /// </summary>
    public String ParserInfo1 { get; set; }
    public String ParserInfo2 { get; set; }

    public String ParserInfo3 { get; set; }
    public String ParserInfo4 { get; set; }

    public String ParserInfo5 { get; set; }

    public String DevicePropertyEnumMapping { get; set; }

    public DevicePropertyDataTypes DevicePropertyDataType { get; set; }

    public String GetURL { get; set; }

    public String FormID { get; set; }
    public String FormName { get; set; }
    /// <summary>
    /// Zero-based or not is up to the reader; an unset index is 0.
    /// </summary>
    public int FormIndex { get; set; }
    public String PostURL { get; set; }
  }
}
