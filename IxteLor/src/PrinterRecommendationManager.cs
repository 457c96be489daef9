using System.Xml.XPath;
using System.Runtime.Serialization;

namespace IxteLor
{
    #region Possibly Generalized Classes
    /// <summary>
    /// Location details for a recommended printer, exchanged through data-contract serialization.
    /// </summary>
    [DataContract()]
    public class RecommendedPrinterInfoLocation
    {
        [DataMember()]
        public bool IsDisconnectedLocation;

        [DataMember()]
        public string LocationValue;

        [DataMember()]
        public string Country;

        [DataMember()]
        public string State;

        [DataMember()]
        public string City;

        [DataMember()]
        public string Building;

        [DataMember()]
        public string Floor;

        [DataMember()]
        public string Work_Area;
    }

    /// <summary>
    /// Printer data for recommendations. The Is*Defined flags say whether the matching value field
    /// holds real data.
    /// </summary>
    [DataContract()]
    public class RecommendedPrinterInfo
    {
        [DataMember()]
        public string PrintServer;  //only for the purpose of installation/creating Print Queues
        
        [DataMember()]
        public string Model;

        [DataMember()]
        public string StatusMessage;

        [DataMember()]
        public string StatusIcon;
        
        /// <summary>
        /// When false, Price carries no meaning.
        /// </summary>
        [DataMember()]
        public bool IsPriceDefined;

        [DataMember()]
        public double Price;

        [DataMember()]
        public string CurrencySymbol;

        [DataMember()]
        public RecommendedPrinterInfoLocation Location;

        [DataMember()]
        public bool IsColorDefined;

        [DataMember()]
        public bool IsColor;

        [DataMember()]
        public bool IsPlexDefined;

        [DataMember()]
        public bool IsDuplex;

        [DataMember()]
        public uint ColorPPM;

        [DataMember()]
        public uint BlackAndWhitePPM;

        [DataMember()]
        public string Finishing;

        [DataMember()]
        public PrinterIDInfo PrinterIdInfo;

        [DataMember()]
        public bool IsRecommended;

        [DataMember()]
        public string QueueName;
    }

    [DataContract()]
    public class InstalledRecommendedPrinterInfo
    {
        [DataMember()]
        public string ServerName;

        [DataMember()]
        public string QueueName;

        [DataMember()]
        public PrinterIDInfo PrinterIdInfo;

        [DataMember()]
        public bool IsRecommended;

        [DataMember()]
        public RecommendedPrinterInfo RecPrinterInfo;
    }

    /// <summary>
    /// Printer recommendation settings of a policy. The copy constructor copies all three fields
    /// one by one.
    /// </summary>
    [DataContract()]
    public class PolicyPrinterRecommendation
    {
        [DataMember()]
        public bool enabled;

        [DataMember()]
        public bool filterLocationEnabled;

        [DataMember()]
        public int filterLocation;

        public PolicyPrinterRecommendation()
        {
        }

        /// <summary>
        /// A null argument throws a NullReferenceException.
        /// </summary>
        public PolicyPrinterRecommendation(PolicyPrinterRecommendation ppr)
        {
            this.enabled = ppr.enabled;
            this.filterLocationEnabled = ppr.filterLocationEnabled;
            this.filterLocation = ppr.filterLocation;
        }
    }
    #endregion
}
