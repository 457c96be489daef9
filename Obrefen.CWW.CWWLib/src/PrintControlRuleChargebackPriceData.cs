using System;

using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    public class PrintControlRuleChargebackPriceData 
    {
        /// <summary>
        /// Starts at GREATER_THAN so an unset price rule still has a valid comparison.
        /// </summary>
        private PrintControlRuleData.PrintControlRuleComparisonType m_ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.DEFAULT_COMPARISON_TYPE;
        public PrintControlRuleData.PrintControlRuleComparisonType ComparisonType
        {          
          	get { return m_ComparisonType; }
            set 
            {
                // Only values strictly between UNDEFINED_COMPARISON_TYPE and NUM_COMPARISON_TYPES
                // are accepted, so the sentinels and unnamed casts are rejected.
                if (value <= PrintControlRuleData.PrintControlRuleComparisonType.UNDEFINED_COMPARISON_TYPE 
                    || value >= PrintControlRuleData.PrintControlRuleComparisonType.NUM_COMPARISON_TYPES )
                {
                    throw new InvalidOperationException("Attempt to set PrintControlRuleChargebackPriceData.ComparisonType to an invalid value.");
                }

                m_ComparisonType = value; 
            }
        }
       
        /// <summary>
        /// Zero is allowed and negatives throw; a NaN fails the comparison and also throws.
        /// </summary>
        private double m_Amount = 1.0;
        public double Amount { 
        	get { return m_Amount; } 
            set { 
                    if ( value >= 0.00 )
                        m_Amount = value;
                    else
                        throw new InvalidOperationException("Attempt to set PrintControlRuleChargebackPriceData.Amount to an invalid value.");
                } 
        }
    }
    
    public class PrintControlRuleChargebackPriceSavingsData 
    {
       #region Constants

       /// <summary>
       /// These are mutable static fields, so changing one affects every instance created
       /// afterwards.
       /// </summary>
       public static bool CHECK_PERCENT_DEFAULT = false;
       public static byte PERCENT_MIN = 1;
       public static int PERCENT_MAX = 99;

       #endregion

       #region Data Members

       /// <summary>
       /// The range check allows 1 to 99, so 0% and 100% can never be stored.
       /// </summary>
       private byte m_PercentDifference = PERCENT_MIN;
        private double m_AbsoluteDifference = 1.0;
        private bool m_CheckPercentage = CHECK_PERCENT_DEFAULT;

        #endregion

        #region Methods for accessing data
        public byte PercentDifference
        {
            get { return m_PercentDifference; }
            set
            {
                if ((value < PERCENT_MIN) || (value > PERCENT_MAX))
                {
                    throw new InvalidOperationException("Attempt to set PrintControlRuleChargebackPriceSavingsData.PercentDifference to an invalid value.");
                }

                m_PercentDifference = value;
            }
        }

        public double AbsoluteDifference
        {
            get { return m_AbsoluteDifference; }
            set
            {
                // Unlike the price Amount, zero is rejected here; the difference must be strictly
                // positive.
                if (value > 0)
                {
                    m_AbsoluteDifference = value;
                }
                else
                {
                    throw new InvalidOperationException("Attempt to set PrintControlRuleChargebackPriceSavingsData.AbsoluteDifference to an invalid value.");
                }
            }
        }

        public bool CheckPercentage
        {
            get 
            {
                return m_CheckPercentage;
            }
            set 
            {
                m_CheckPercentage = value;
            }
        }

        #endregion

    }
}
