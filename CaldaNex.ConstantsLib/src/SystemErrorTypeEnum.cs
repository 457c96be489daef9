namespace CaldaNex.ConstantsLib
{
    /// <summary>
    /// Members carry implicit values 0 to 3, so reordering them changes those numbers.
    /// </summary>
    public enum SystemErrorTypeEnum
    {
        GALDELOR_COMMUNICATION_FAILED,
        DB_DISCO_SIZE_CRITICAL,
        DB_XDM_SIZE_CRITICAL,
        DB_CHECK_FAILED,
        // The names CaldaNex.Process's SystemErrorManager raises and looks up the same errors under.
        GALDELORComm = GALDELOR_COMMUNICATION_FAILED,
        DiscoDBTooBig = DB_DISCO_SIZE_CRITICAL,
        DBTooBig = DB_XDM_SIZE_CRITICAL,
        DBCorrupt = DB_CHECK_FAILED
    }    
}
