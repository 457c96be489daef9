namespace Obrefen.CWW
{
    /// <summary>
    /// The search tree's menu ids (TreeMenu.ParentId) of the asset tab's sub-tabs, as
    /// NextDMConfigSetBaseCtrl filters the session search results on them. The menu numbers the
    /// eight tabs 1 to 8 and then the sub-tabs in order: the asset tab's seven entries take 9 to 15,
    /// so that the defaults tab's sub-tabs start at 16 as the other tab methods read them.
    /// </summary>
    public enum AssetTabSubTab
    {
        PrinterInformation = 9,
        UsageStatictics = 10,
        PrintControlsAndUtilities = 11,
        Electronicinterface = 12,
        EIAppAndLinks = 13,
        EIProxyServices = 14,
        CustomProperties = 15
    }

    /// <summary>
    /// The panel groups (TreeMenu.SubTabGroupId) within a sub-tab, numbered from 1 in each sub-tab
    /// as the other tab methods of NextDMConfigSetBaseCtrl compare them.
    /// </summary>
    public enum TabGroups
    {
        // Printer information
        PrinterConfiguration = 1,
        MaintenanceAndCalibration = 2,
        InformationLink = 3,
        // Usage statistics
        AccountingMeterCount = 1,
        BillingMeter = 2,
        // Print controls and utilities
        HomeScreenAndLinks = 1,
        Identification = 2,
        JobNotifications = 3,
        // Electronic interface applications
        InstalledApplications = 1,
        // Electronic interface proxy services
        ObrefenServices = 1,
        WebServiceDeviceRoleStatic = 2,
        DevicePrintForm = 3,
        DeviceBooklet = 4,
        DeviceJobFlow = 5,
        CrossOriginResourceSharing = 6,
        // Custom properties
        VisualTags = 1
    }
}
