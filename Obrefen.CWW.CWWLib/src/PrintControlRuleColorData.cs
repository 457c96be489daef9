using System;

using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    public class PrintControlRuleColorData 
    {
        /// <summary>
        /// The field is not initialised explicitly, so it starts at 0, which is COLOR.
        /// </summary>
        private PrintControlRuleColorMode m_Mode;

        /// <summary>
        /// NUM_COLOR_MODES must stay after the last real mode because the setter uses it as the
        /// upper bound.
        /// </summary>
        public enum PrintControlRuleColorMode
        {
            UNDEFINED_COLOR_MODE = -1,
            COLOR,
            BLACK_WHITE,
            NUM_COLOR_MODES,
            DEFAULT_COLOR_MODE = COLOR,
            // the same modes under the names the rule display and the print agent's log use
            COLOR_MODE = COLOR,
            BLACK_MODE = BLACK_WHITE,
            BLACK = BLACK_WHITE,
            // the print control unit tester's names
            ColorAllowed = COLOR,
            BWOnly = BLACK_WHITE,
        }

        #region Methods for accessing data

        public PrintControlRuleColorMode Mode
        {
            get { return m_Mode; }
            set
            {
                if (value <= PrintControlRuleColorMode.UNDEFINED_COLOR_MODE
                    || value >= PrintControlRuleColorMode.NUM_COLOR_MODES)
                {
                    throw new InvalidOperationException("Attempt to set PrintControlRuleColorData.Mode to an invalid value.");
                }

                m_Mode = value;
            }
        }

        #endregion
    }
}
