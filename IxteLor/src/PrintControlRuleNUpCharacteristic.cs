namespace IxteLor
{
    /// <summary>
    /// Provide a structure to hold NUp characteristic option for print control rules
    /// </summary>
    class PrintControlRuleNUpCharacteristic : RulesEngineConstants
    {
        #region Members

        // NUP setting of the characteristic.
        NUpValue m_NUpSetting = NUpValue.NUp;

        #endregion

        #region Constructors / Destructors

        public PrintControlRuleNUpCharacteristic()
        {
            ;
        }

        #endregion

        #region Public Properties

        public NUpValue NUpSetting
        {
            // The setting defaults to NUp until a caller assigns another value.
            get { return m_NUpSetting; }
            set { m_NUpSetting = value; }
        }
        #endregion        
    }
}
