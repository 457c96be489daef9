namespace IxteLor
{

    /// <summary>
    /// Provide a structure to hold job type characteristic option for print control rules
    /// </summary>
    class PrintControlRuleJobTypeCharacteristic : RulesEngineConstants
    {
        #region Members

        public bool Enabled { get; set; }
        /// <summary>
        /// Holds the job types as a single integer value compared using ComparisonType.
        /// </summary>
        public int PrintJobTypes { get; set; }
        public JobTypeValue ComparisonType { get; set; }

        #endregion
    }
}
