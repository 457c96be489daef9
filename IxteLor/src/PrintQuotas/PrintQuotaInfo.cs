using System;
using System.Text;
using System.Globalization;
using System.Xml.XPath;

namespace IxteLor.PrintQuotas
{
    #region static support

    /// <summary>
    /// Names for the print quotas XML document and the fragments used to write its elements.
    /// </summary>
    class PrintQuotaInfoXMLTags
    {
        // String Constants for the XPath Expression Fragments
        internal static readonly string xPathSeparator = @"/";
        internal static readonly string xPathBeginPredicateForAttribute = @"[@";
        internal static readonly string xPathBeginPredicateForValue = @"[";
        internal static readonly string xPathAssignPredicate = @"=""";
        /// <summary>
        /// Closes the previous quoted value before joining a further predicate with and.
        /// </summary>
        internal static readonly string xPathAndPredicate = @"""and ";
        internal static readonly string xPathEndPredicate = @"""]";
        internal static readonly string leftAngle = @"<";
        internal static readonly string rightAngle = @">";

        // Tag Names for All Tags in the Underlying Print Quotas Document
        internal static readonly string rootTag = @"PrintQuotas";
        internal static readonly string propertiesTag = @"PrintQuotasProperties";
        internal static readonly string EndDateAttribute = @"EndDate";
        /// <summary>
        /// Per-user quota attributes; Allocated, Available and Used are kept for total impressions,
        /// colour impressions and price.
        /// </summary>
        internal static readonly string TotalAllocatedAttribute = @"Total_Allocated";
        internal static readonly string ColorAllocatedAttribute = @"Color_Allocated";
        internal static readonly string TotalAvailableAttribute = @"Total_Available";
        internal static readonly string ColorAvailableAttribute = @"Color_Available";
        internal static readonly string TotalUsedAttribute = @"Total_Used";
        internal static readonly string ColorUsedAttribute = @"Color_Used";
        internal static readonly string PriceAllocatedAttribute = @"Price_Allocated";
        internal static readonly string PriceAvailableAttribute = @"Price_Available";
        internal static readonly string PriceUsedAttribute = @"Price_Used";
        internal static readonly string usersQuotasTag = @"Users";
        internal static readonly string userTag = @"User_Id";
        internal static readonly string userNameAttribute = @"UserName";
    }

    #endregion
    /// <summary>
    /// This abstract base class models the basic impression and price quota information shared
    /// by all print quotas.
    /// </summary>
    abstract public class PrintQuotaInfo
    {
        /// <summary>
        /// TOTAL and COLOR are array indexes, and NUM_PRINT_QUOTA_IMPRESSION_TYPES sizes the arrays
        /// at 2; NONE is -1 and must never be used as an index.
        /// </summary>
        public enum PrintQuotaImpressionType
        {
            NONE = -1
          , TOTAL = 0
          , COLOR = 1
          , NUM_PRINT_QUOTA_IMPRESSION_TYPES
        };

        protected string m_Id;

        /// <summary>
        /// Arrays are indexed by PrintQuotaImpressionType, and new values added before
        /// NUM_PRINT_QUOTA_IMPRESSION_TYPES grow them automatically.
        /// </summary>
        private int[] m_QuotaAllocation = new int[(int)PrintQuotaImpressionType.NUM_PRINT_QUOTA_IMPRESSION_TYPES];
        private int[] m_QuotaAvailable = new int[(int)PrintQuotaImpressionType.NUM_PRINT_QUOTA_IMPRESSION_TYPES];
        private int[] m_QuotaUsage = new int[(int)PrintQuotaImpressionType.NUM_PRINT_QUOTA_IMPRESSION_TYPES];

        private double m_PriceQuotaAllocation;
        private double m_PriceQuotaAvailable;
        private double m_PriceQuotaUsage;


        internal PrintQuotaInfo(XPathNodeIterator node)
        {
            Initialize(node);
        }

        /// <summary>
        /// This protected constructor allows creation of uninitialized
        /// PrintQuotaInfo instances.
        /// </summary>
        protected PrintQuotaInfo()
        {
            Initialize();
        }

        /// <summary>
        /// This protected constructor initializes a PrintQuotaInfo instance
        /// with the provided Id string, identifying a unique print quota
        /// (e.g., a user).
        /// </summary>
        /// <param name="Id">the unique identifier of a print quota, such as  a user</param>
        protected PrintQuotaInfo(string Id)
        {
            // Throws on a null id; lowercasing makes lookups by id case-insensitive, using the
            // current culture.
            this.m_Id = Id.ToLower(); // ids are kept in lowercase for case-sensitive systems
            Initialize();
        }

        private void Initialize()
        {
            for (int index = 0; index < (int)PrintQuotaImpressionType.NUM_PRINT_QUOTA_IMPRESSION_TYPES; index++)
            {
                m_QuotaAllocation[index] = 0;
                m_QuotaAvailable[index] = 0;
                m_QuotaUsage[index] = 0;
            }
            this.m_PriceQuotaAllocation = 0.0;
            this.m_PriceQuotaAvailable = 0.0;
            this.m_PriceQuotaUsage = 0.0;
        }

        /// <summary>
        /// Attributes that are missing or empty keep the zero defaults; a value that is not a valid
        /// number makes the conversion throw and stops construction.
        /// </summary>
        private void Initialize(XPathNodeIterator iter)
        {
            // first, set all values to the defaults
            Initialize();

            // then, get the specific values for this User
            XPathNavigator navigator = iter.Current;
            string quotaValueString = navigator.GetAttribute(PrintQuotaInfoXMLTags.TotalAllocatedAttribute, String.Empty);
            if (!String.IsNullOrEmpty(quotaValueString))
            {
                m_QuotaAllocation[(int)PrintQuotaImpressionType.TOTAL] =
                    Convert.ToInt32(quotaValueString, CultureInfo.InvariantCulture);
            }
            quotaValueString = navigator.GetAttribute(PrintQuotaInfoXMLTags.ColorAllocatedAttribute, String.Empty);
            if (!String.IsNullOrEmpty(quotaValueString))
            {
                m_QuotaAllocation[(int)PrintQuotaImpressionType.COLOR] =
                    Convert.ToInt32(quotaValueString, CultureInfo.InvariantCulture);
            }
            quotaValueString = navigator.GetAttribute(PrintQuotaInfoXMLTags.TotalAvailableAttribute, String.Empty);
            if (!String.IsNullOrEmpty(quotaValueString))
            {
                m_QuotaAvailable[(int)PrintQuotaImpressionType.TOTAL] =
                    Convert.ToInt32(quotaValueString, CultureInfo.InvariantCulture);
            }
            quotaValueString = navigator.GetAttribute(PrintQuotaInfoXMLTags.ColorAvailableAttribute, String.Empty);
            if (!String.IsNullOrEmpty(quotaValueString))
            {
                m_QuotaAvailable[(int)PrintQuotaImpressionType.COLOR] =
                    Convert.ToInt32(quotaValueString, CultureInfo.InvariantCulture);
            }
            quotaValueString = navigator.GetAttribute(PrintQuotaInfoXMLTags.TotalUsedAttribute, String.Empty);
            if (!String.IsNullOrEmpty(quotaValueString))
            {
                m_QuotaUsage[(int)PrintQuotaImpressionType.TOTAL] =
                    Convert.ToInt32(quotaValueString, CultureInfo.InvariantCulture);
            }
            quotaValueString = navigator.GetAttribute(PrintQuotaInfoXMLTags.ColorUsedAttribute, String.Empty);
            if (!String.IsNullOrEmpty(quotaValueString))
            {
                m_QuotaUsage[(int)PrintQuotaImpressionType.COLOR] =
                    Convert.ToInt32(quotaValueString, CultureInfo.InvariantCulture);
            }

            quotaValueString = navigator.GetAttribute(PrintQuotaInfoXMLTags.PriceAllocatedAttribute, String.Empty);
            if (!String.IsNullOrEmpty(quotaValueString))
            {
                // Parsed with the invariant culture, so the stored text must use a dot as decimal
                // separator.
                m_PriceQuotaAllocation = Convert.ToDouble(quotaValueString, CultureInfo.InvariantCulture);
            }
            quotaValueString = navigator.GetAttribute(PrintQuotaInfoXMLTags.PriceAvailableAttribute, String.Empty);
            if (!String.IsNullOrEmpty(quotaValueString))
            {
                m_PriceQuotaAvailable = Convert.ToDouble(quotaValueString, CultureInfo.InvariantCulture);
            }
            quotaValueString = navigator.GetAttribute(PrintQuotaInfoXMLTags.PriceUsedAttribute, String.Empty);
            if (!String.IsNullOrEmpty(quotaValueString))
            {
                m_PriceQuotaUsage = Convert.ToDouble(quotaValueString, CultureInfo.InvariantCulture);
            }
        }

        public string ID
        {
            get
            {
                return m_Id;
            }
        }

        private int GetQuotaAllocation(PrintQuotaImpressionType impressionType)
        {
            return m_QuotaAllocation[(int)impressionType];
        }

        private void SetQuotaAllocation(PrintQuotaImpressionType impressionType, int allocation)
        {
            m_QuotaAllocation[(int)impressionType] = allocation;
        }

        public int TotalImpressionQuotaAllocation
        {
            get
            {
                return GetQuotaAllocation(PrintQuotaImpressionType.TOTAL);
            }
            set
            {
                SetQuotaAllocation(PrintQuotaImpressionType.TOTAL, value);
            }
        }

        public int ColorImpressionQuotaAllocation
        {
            get
            {
                return GetQuotaAllocation(PrintQuotaImpressionType.COLOR);
            }
            set
            {
                SetQuotaAllocation(PrintQuotaImpressionType.COLOR, value);
            }
        }

        private int GetQuotaAvailable(PrintQuotaImpressionType impressionType)
        {
            return m_QuotaAvailable[(int)impressionType];
        }

        private void SetQuotaAvailable(PrintQuotaImpressionType impressionType, int available)
        {
            m_QuotaAvailable[(int)impressionType] = available;
        }

        public int TotalImpressionQuotaAvailable
        {
            get
            {
                return GetQuotaAvailable(PrintQuotaImpressionType.TOTAL);
            }
            set
            {
                SetQuotaAvailable(PrintQuotaImpressionType.TOTAL, value);
            }
        }

        public int ColorImpressionQuotaAvailable
        {
            get
            {
                return GetQuotaAvailable(PrintQuotaImpressionType.COLOR);
            }
            set
            {
                SetQuotaAvailable(PrintQuotaImpressionType.COLOR, value);
            }
        }

        private int GetQuotaUsage(PrintQuotaImpressionType impressionType)
        {
            return m_QuotaUsage[(int)impressionType];
        }

        private void SetQuotaUsage(PrintQuotaImpressionType impressionType, int usage)
        {
            m_QuotaUsage[(int)impressionType] = usage;
        }

        public int TotalImpressionQuotaUsage
        {
            get
            {
                return GetQuotaUsage(PrintQuotaImpressionType.TOTAL);
            }
            set
            {
                SetQuotaUsage(PrintQuotaImpressionType.TOTAL, value);
            }
        }

        public int ColorImpressionQuotaUsage
        {
            get
            {
                return GetQuotaUsage(PrintQuotaImpressionType.COLOR);
            }
            set
            {
                SetQuotaUsage(PrintQuotaImpressionType.COLOR, value);
            }
        }

        /// <summary>
        /// Available of -1 is passed through as -1. Otherwise available 100 and used 30 gives 70,
        /// and overuse gives a negative result.
        /// </summary>
        private int GetQuotaRemaining(PrintQuotaImpressionType impressionType)
        {
            int quotaRemaining = 0;
            if (m_QuotaAvailable[(int)impressionType] == -1)
            {
                quotaRemaining = -1;
            }
            else
            {
                quotaRemaining = m_QuotaAvailable[(int)impressionType] - m_QuotaUsage[(int)impressionType];
            }
            return quotaRemaining;
        }

        public int TotalImpressionQuotaRemaining
        {
            get
            {
                return GetQuotaRemaining(PrintQuotaImpressionType.TOTAL);
            }
        }

        public int ColorImpressionQuotaRemaining
        {
            get
            {
                return GetQuotaRemaining(PrintQuotaImpressionType.COLOR);
            }
        }

        public double PriceQuotaAllocation
        {
            get
            {
                return m_PriceQuotaAllocation;
            }
            set
            {
                m_PriceQuotaAllocation = value;
            }
        }

        public double PriceQuotaAvailable
        {
            get
            {
                return m_PriceQuotaAvailable;
            }
            set
            {
                m_PriceQuotaAvailable = value;
            }
        }

        public double PriceQuotaUsage
        {
            get
            {
                return m_PriceQuotaUsage;
            }
            set
            {
                m_PriceQuotaUsage = value;
            }
        }

        public double PriceQuotaRemaining
        {
            get
            {
                double quotaRemaining = 0.0;
                // Exact comparison with -1.0 works only when the sentinel was stored exactly as
                // -1.
                if (m_PriceQuotaAvailable == -1.0)
                {
                    quotaRemaining = -1.0;
                }
                else
                {
                    quotaRemaining = m_PriceQuotaAvailable - m_PriceQuotaUsage;
                }
                return quotaRemaining;
            }
        }

        /// <summary>
        /// Used to update the employee's quota usage in the case of impression quota usage
        /// </summary>
        internal void UpdateUsage(int monoImpressions, int colorImpressions)
        {
            m_QuotaUsage[(int)PrintQuotaImpressionType.COLOR] += colorImpressions;
            m_QuotaUsage[(int)PrintQuotaImpressionType.TOTAL] +=
                monoImpressions + colorImpressions;
        }

        /// <summary>
        /// Used to update the employee's quota usage in the case of dollar quota usage
        /// </summary>
        internal void UpdateUsage(int monoImpressions, int colorImpressions, double price)
        {
            UpdateUsage(monoImpressions, colorImpressions);
            m_PriceQuotaUsage += price;
        }

        /// <summary>
        /// Returns a fraction, not a percentage: 30 used of 120 gives 0.25. A zero allocation gives
        /// infinity, or NaN when usage is also zero.
        /// </summary>
        private double GetPercentageQuotaUsed(PrintQuotaImpressionType impressionType)
        {
            return ((double)m_QuotaUsage[(int)impressionType]) / ((double)m_QuotaAllocation[(int)impressionType]);
        }

        public double GetPercentageTotalImpressionsQuotaUsed()
        {
            return GetPercentageQuotaUsed(PrintQuotaImpressionType.TOTAL);
        }

        public double GetPercentageColorImpressionsQuotaUsed()
        {
            return GetPercentageQuotaUsed(PrintQuotaImpressionType.COLOR);
        }

        /// <summary>
        /// Usage after adding the job, as a fraction of the allocation: 30 used plus 15 new of 100
        /// gives 0.45.
        /// </summary>
        private double GetPotentialPercentageQuotaUsed(PrintQuotaImpressionType impressionType, int numNewImpressions)
        {
            return ((double)m_QuotaUsage[(int)impressionType] + ((double)numNewImpressions)) /
                   ((double)m_QuotaAllocation[(int)impressionType]);
        }

        private double GetPotentialPercentageTotalImpressionsQuotaUsed(int monoImpressions, int colorImpressions)
        {
            return GetPotentialPercentageQuotaUsed(PrintQuotaImpressionType.TOTAL, monoImpressions+colorImpressions);
        }

        private double GetPotentialPercentageColorImpressionsQuotaUsed(int colorImpressions)
        {
            return GetPotentialPercentageQuotaUsed(PrintQuotaImpressionType.COLOR, colorImpressions);
        }

        // Called by derived print quota info classes to get the correct xml tags
        protected string GetXmlNodeString(string nodename, string idAttributeName)
        {
            StringBuilder xmlNodeStr = new StringBuilder();

            xmlNodeStr.Append(PrintQuotaInfoXMLTags.leftAngle);
            xmlNodeStr.Append(nodename);
            xmlNodeStr.Append(@" ");

            xmlNodeStr.Append(idAttributeName);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            xmlNodeStr.Append(System.Security.SecurityElement.Escape(m_Id));
            xmlNodeStr.Append(@""" ");
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.TotalAvailableAttribute);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            xmlNodeStr.Append(m_QuotaAvailable[(int)PrintQuotaImpressionType.TOTAL].ToString());
            xmlNodeStr.Append(@""" ");
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.TotalAllocatedAttribute);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            xmlNodeStr.Append(m_QuotaAllocation[(int)PrintQuotaImpressionType.TOTAL].ToString());
            xmlNodeStr.Append(@""" ");
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.TotalUsedAttribute);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            xmlNodeStr.Append(m_QuotaUsage[(int)PrintQuotaImpressionType.TOTAL].ToString());
            xmlNodeStr.Append(@""" ");

            xmlNodeStr.Append(PrintQuotaInfoXMLTags.ColorAvailableAttribute);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            xmlNodeStr.Append(m_QuotaAvailable[(int)PrintQuotaImpressionType.COLOR].ToString());
            xmlNodeStr.Append(@""" ");
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.ColorAllocatedAttribute);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            xmlNodeStr.Append(m_QuotaAllocation[(int)PrintQuotaImpressionType.COLOR].ToString());
            xmlNodeStr.Append(@""" ");
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.ColorUsedAttribute);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            xmlNodeStr.Append(m_QuotaUsage[(int)PrintQuotaImpressionType.COLOR].ToString());
            xmlNodeStr.Append(@""" ");

            xmlNodeStr.Append(PrintQuotaInfoXMLTags.PriceAvailableAttribute);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            // Written with the invariant culture, matching how the value is read back.
            xmlNodeStr.Append(m_PriceQuotaAvailable.ToString(CultureInfo.InvariantCulture));
            xmlNodeStr.Append(@""" ");
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.PriceAllocatedAttribute);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            xmlNodeStr.Append(m_PriceQuotaAllocation.ToString(CultureInfo.InvariantCulture));
            xmlNodeStr.Append(@""" ");
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.PriceUsedAttribute);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathAssignPredicate);
            xmlNodeStr.Append(m_PriceQuotaUsage.ToString(CultureInfo.InvariantCulture));
            xmlNodeStr.Append(@""" ");

            xmlNodeStr.Append(PrintQuotaInfoXMLTags.xPathSeparator);
            xmlNodeStr.Append(PrintQuotaInfoXMLTags.rightAngle);

            return xmlNodeStr.ToString();
        }
    };

    /// <summary>
    /// This class models print quotas for users
    /// </summary>
    public class UserPrintQuotaInfo : PrintQuotaInfo
    {
        internal UserPrintQuotaInfo(XPathNodeIterator node)
            : base(node) 
        {
            // The base constructor has already read the quota values from the same node; here the
            // id comes from the UserName attribute, is lowercased, and throws if that attribute is
            // missing.
            m_Id = node.Current.GetAttribute(PrintQuotaInfoXMLTags.userNameAttribute, String.Empty).ToLower();
        }

        private UserPrintQuotaInfo()
        {
        }

        public UserPrintQuotaInfo(string Id)
            : base(Id)
        {
        }

        public string GetXmlNodeString()
        {
            return GetXmlNodeString(PrintQuotaInfoXMLTags.userTag, PrintQuotaInfoXMLTags.userNameAttribute);
        }
    }
}
