namespace IxteLor
{    
    /// <summary>
    /// Represents an object to hold print control rules submission time characteristics information.
    /// </summary>
    class PrintControlRuleSubmissionTimeCharacteristic
    {
        #region Members

        /// <summary>
        /// When set, the start and end times of the spans are exclusive.
        /// </summary>
        bool m_IsExclusive;
        /// <summary>
        /// The array may be null until assigned, since the constructor leaves it unset.
        /// </summary>
        DayTimeSpan[] m_DayTimeSpans;
       
        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Default constructor for print control rule submission time characteristics object
        /// </summary>
        public PrintControlRuleSubmissionTimeCharacteristic()
        {
            ;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Holds true if the print time rules start and end times are exclusive
        /// </summary>
        public bool IsExclusive
        {
            get { return m_IsExclusive; }
            set { m_IsExclusive = value; }
        }

        /// <summary>
        /// Holds an array of day/time pairs during which this rule would be triggered.
        /// </summary>
        public DayTimeSpan[] DayTimeSpans
        {
            // The array is returned and stored by reference, so changes made by a caller are seen
            // by this object.
            get { return m_DayTimeSpans; }
            set { m_DayTimeSpans = value; }
        }        
        #endregion
    }
}
