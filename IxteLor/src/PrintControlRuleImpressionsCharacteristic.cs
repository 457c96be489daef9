namespace IxteLor
{
    using System.Xml.XPath;

    /// <summary>
    /// Provide an object to hold Impressions constraints for print control rule
    /// </summary>
    class PrintControlRuleImpressionsCharacteristic : RulesEngineConstants
    {  
        #region Members

        /// <summary>
        /// The impressions count the rule compares against, using ComparisonType.
        /// </summary>
        int m_Quantity;
        RuleComparison m_ComparisonType;

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Constructor for impressions constraint type of file facts Object.
        /// </summary>
        public PrintControlRuleImpressionsCharacteristic()
        {
            ;
        }
        #endregion

        #region Public Properties


        /// <summary>
        /// The value holds integral value for impressions quantity
        /// </summary>
        public int Quantity
        {
            // Quantity starts at zero until a caller assigns it.
            get { return m_Quantity; }            
            set { m_Quantity = value; }
        }

        /// <summary>
        /// Value holds which comparison type of < or > the number of pages by
        /// </summary>
        public RuleComparison ComparisonType
        {
            get { return m_ComparisonType; }
            set { m_ComparisonType = value; }
        }
        #endregion     
    }
}
