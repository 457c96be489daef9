using System;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    public class PrintControlRuleImpressionsData 
    {
        #region Constants

        /// <summary>
        /// A quantity of 0 is valid, and negative values are rejected by the setter.
        /// </summary>
        public static int MIN_IMPRESSIONS_QUANTITY = 0;

        #endregion

        #region Private data members
        private PrintControlRuleData.PrintControlRuleComparisonType m_ComparisonType = 
            PrintControlRuleData.PrintControlRuleComparisonType.DEFAULT_COMPARISON_TYPE;

        private int m_Quantity = MIN_IMPRESSIONS_QUANTITY;
        #endregion

        #region Methods for accessing data

        public PrintControlRuleData.PrintControlRuleComparisonType ComparisonType
        {          
          	get { return m_ComparisonType; }
            set 
            {
                if (value <= PrintControlRuleData.PrintControlRuleComparisonType.UNDEFINED_COMPARISON_TYPE 
                    || value >= PrintControlRuleData.PrintControlRuleComparisonType.NUM_COMPARISON_TYPES )
                {
                    throw new InvalidOperationException("Attempt to set PrintControlRuleImpressionsData.ComparisonType to an invalid value.");
                }

                m_ComparisonType = value; 
            }
        }

        public int Quantity { 
        	get { return m_Quantity; } 
            set { 
                    if ( value >= MIN_IMPRESSIONS_QUANTITY)
                        m_Quantity = value;
                    else
                        throw new InvalidOperationException("Attempt to set PrintControlRuleImpressionsData.Quantity to an invalid value.");
                } 
        }

        public ImpressionType RuleImpressionType { get; set; }

        /// <summary>
        /// Marks whether a quantity was actually set, separately from Quantity, because 0 is a
        /// legal value.
        /// </summary>
        public bool HasValue { get; set; }

        #endregion
    }
}
