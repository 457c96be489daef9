namespace IxteLor
{
    /// <summary>
    /// Provide a structure to hold sides characteristic option for print control rules
    /// </summary>
    class PrintControlRuleSidesCharacteristic : RulesEngineConstants
    {
        #region Members

        // Sides setting of the characteristic.
        SideValue m_Setting = SideValue.Duplex;

        #endregion

        #region Constructors / Destructors

        public PrintControlRuleSidesCharacteristic()
        {
            ;
        }

        #endregion

        #region Public Properties

        public SideValue Setting
        {
            // The setting defaults to Duplex until a caller assigns another value.
            get { return m_Setting; }
            set { m_Setting = value; }
        }
        #endregion        
    }
}
