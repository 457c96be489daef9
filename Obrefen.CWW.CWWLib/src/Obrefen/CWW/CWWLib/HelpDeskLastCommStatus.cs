namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// <para>Interator for HelpDesk Last Comm Status of the CWW license file MGT_ELEMENTS_V.BUSINESS_DEVICE_HELP_DESK_LAST_COMM_STATUS.</para>
    /// <para><list type="ENUMERATION">
    ///            <item>NotAvailable = 0</item>
    ///            <item>Successful = 1</item>
    ///            <item>Failed = 2</item>
    ///            <item>FailedCreateIncident = 3</item>
    ///            <item>FailedNoSettings = 4</item>
    ///            <item>FailedCategoryDoesNotExist = 5</item>
    ///            <item>FailedSubCategoryDoesNotExist = 6</item>
    ///            <item>FailedSubSubCategoryDoesNotExist = 7</item>
    ///            <item>FailedToAddNoteToIncident = 8</item>
    ///        </list>
    /// </para>
    /// </summary>
    public enum HelpDeskLastCommStatus
    {
        /// <summary>0 - not available</summary>
        NotAvailable,

        /// <summary>1 - successful</summary>
        Successful,

        /// <summary>2 - failed</summary>
        Failed,

        /// <summary>3 - could not create incident</summary>
        FailedCreateIncident,

        /// <summary>4 - we failed because no settings</summary>
        FailedNoSettings,

        /// <summary>5 - failed because category does not exist</summary>
        FailedCategoryDoesNotExist,

        /// <summary>6 - failed because sub category does not exist</summary>
        FailedSubCategoryDoesNotExist,

        /// <summary>7 - failed because sub-sub category does not exist</summary>
        FailedSubSubCategoryDoesNotExist,

        /// <summary>8 - failed because we were not able to add a note to the incident</summary>
        FailedToAddNoteToIncident
    }

    /// <summary>
    /// <para>Interator for HelpDesk Registration Status of the CWW license file MGT_ELEMENTS_V.BUSINESS_DEVICE_HELP_DESK_REGISTRATION_STATUS.</para>
    /// <para><list type="ENUMERATION">
    ///            <item>NotRegistered = 0</item> 
    ///            <item>RegistrationPending = 1</item>
    ///            <item>Registered = 2</item>
    ///        </list>
    /// </para>    
    /// </summary>
    public enum HelpDeskRegistrationStatus
    {
        /// <summary>0 - not registered</summary>
        NotRegistered,

        /// <summary>1 - registration pending</summary>
        RegistrationPending,

        /// <summary>2 - registered</summary>
        Registered
    }
}
