using System;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Values start at 1 and match the numbering of CustomProp1 to CustomProp5 and pcc_Cust1 to
    /// pcc_Cust5; zero is not a member.
    /// </summary>
    public enum CustomPropertyType : int
    {
        Cust1 = 1,
        Cust2 = 2,
        Cust3 = 3,
        Cust4 = 4,
        Cust5 = 5
    }

    /// <summary>
    /// Each of the five properties has an Enabled flag and a Value, so a value can be kept while
    /// its property is turned off.
    /// </summary>
    public interface ICustomPropertiesBase
    {
        Guid CustomPropertiesID { get; set; }
        bool CustomProp1Enabled { get; set; }
        string CustomProp1Value { get; set; }
        bool CustomProp2Enabled { get; set; }
        string CustomProp2Value { get; set; }
        bool CustomProp3Enabled { get; set; }
        string CustomProp3Value { get; set; }
        bool CustomProp4Enabled { get; set; }
        string CustomProp4Value { get; set; }
        bool CustomProp5Enabled { get; set; }
        string CustomProp5Value { get; set; }
    }
}
