namespace IxteLor
{
    using System.Xml.XPath;

    /// <summary>
    /// This object represents the extracted costs from a job submission against a set of preconfigured constraints.
    /// </summary>
    class PrintControlRulePriceCharacteristic : RulesEngineConstants
    {
        #region Constructors / Destructors

        public PrintControlRulePriceCharacteristic()
        {
            ;
        }

        #endregion

        #region Members

        /// <summary>
        /// The price the job's cost is compared against, using ComparisonType; it starts at zero.
        /// </summary>
        double m_Quantity;
        RuleComparison m_ComparisonType;        

        #endregion

        #region Public Properties

        /// <summary>
        /// The value holds the Quantity price to trigger the rule
        /// </summary>
        public double Quantity
        {
            get { return m_Quantity; }
            set { m_Quantity = value; }
        }

        /// <summary>
        /// Value holds which comparison type of = to the number of pages by
        /// </summary>
        public RuleComparison ComparisonType
        {
            // The comparison starts as the default value of RuleComparison until a caller assigns
            // one.
            get { return m_ComparisonType; }
            set { m_ComparisonType = value; }
        }
        #endregion
    }
}
