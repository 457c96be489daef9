namespace IxteLor
{
    /// <summary>
    /// Provide a structure to hold Color characteristic option for print control rules
    /// </summary>
    class PrintControlRuleColorCharacteristic : RulesEngineConstants
    {
        #region Members

        // Color setting of the characteristic.
        ColorValue m_Setting;

        #endregion

        #region Constructors / Destructors
        
        public PrintControlRuleColorCharacteristic()
        {
            ;
        }

        #endregion

        #region Public Properties

        public ColorValue Setting
        {
            // The setting starts as the default value of ColorValue until a caller assigns one.
            get { return m_Setting; }
            set { m_Setting = value; }
        }
        #endregion        
    }
}
