namespace Obrefen.DeviceManagement.PrintControl
{
    /// <summary>
    /// None is 0 and the default; Rolloverlimited is 3.
    /// </summary>
    public enum PrintControlAllocationMode
    {
        None = 0,
        Standard,
        UnlimitedRollover,
        Rolloverlimited,
        // the quota defaults control's names (UnUsed: no allocation mode set)
        UnUsed = None, UnlimitedRollOver = UnlimitedRollover, LimitedRollOver = Rolloverlimited
    }

    /// <summary>
    /// Mixed is 3; None is 0 and the default.
    /// </summary>
    public enum PrintControlQuotaMode
    {
        None = 0,
        User,
        ChargebackCode,
        Mixed,
        // names from the web pages (quota controls, asset manager); numbers not among the files
        MeteredPrinting, CommunityServicesPrinting, PrintControlDevices, NumberOfImpressions,
        // the quota info control's name for the system's default settings: the quota cycle job
        // (PrintControlXDM) records the cycle start date on the User item
        System = User
    }

    /// <summary>
    /// The only enum here marked Serializable, though enums are serializable regardless.
    /// </summary>
    [System.Serializable]
    public enum PrintControlQuotaRuleEvent
    {
        None = 0,
        ExceedsQuota,
        ExceedsQuotaBy,
        RemainingQuotaUnder,
        // the quota rule control's names (Free: no quota event)
        Free = None, QuotaExceed = ExceedsQuota, QuotaExceedBy = ExceedsQuotaBy, QuotaRemainingUnder = RemainingQuotaUnder
    }

    /// <summary>
    /// None is 0; Budget is 3. Stored numbers depend on this order.
    /// </summary>
    public enum PrintControlQuotaType
    {
        None = 0,
        TotalImpressions,
        ColorImpressions,
        Budget
    }
}
