using System;
using System.Security.Permissions;

namespace PCM_ChargebackMgr
{
    public class PCMEnumeration
    {
        [Obsolete("Cannot Use Default ctor - Use Overload Instead!")]
        public PCMEnumeration()
        {
        }

        /// <summary>
        /// The bounds are set before EnumSetting because the setter checks against them. A default
        /// outside the range throws ApplicationException.
        /// </summary>
        public PCMEnumeration(int lowRangeEnumVal, int highRangeEnumVal, int defaultEnumSetting)
        {
            //Validate, what if newVal out of range
            m_lowRange = lowRangeEnumVal;
            m_highRange = highRangeEnumVal;

             EnumSetting = defaultEnumSetting;
        }

        //private members
        private int m_lowRange;
        private int m_highRange;
        private int m_enumSetting;

        //public methods
        public int EnumSetting
        {
            get
            {
                return m_enumSetting;
            }
            set
            {
                // Both ends are inclusive: with range 1..3, both 1 and 3 are accepted, while 0 and
                // 4 throw.
                if (value >= m_lowRange && value <= m_highRange)
                {
                    m_enumSetting = value;
                }
                else
                {
                    throw new ApplicationException("Error: Invalid Enum Setting!");
                }
            }
        }
    }
}
