namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data class for PrintControlRuleNUp.
    /// </summary>
    public class PrintControlRuleNUpData
    {
        /// <summary>
        /// Starts true through ONE_UP_SELECTED_DEFAULT.
        /// </summary>
        public bool OneUpSelected
        {
            get
            {
                return _OneUpSelected;
            }
            set
            {
                _OneUpSelected = value;
            }
        }

        private bool _OneUpSelected = ONE_UP_SELECTED_DEFAULT;
        /// <summary>
        /// Public and not readonly; changing it affects only instances created afterwards.
        /// </summary>
        public static bool ONE_UP_SELECTED_DEFAULT = true;
    }
}
