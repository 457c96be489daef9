namespace IxteLor.PrintQuotas
{
    public enum PrintQuotaMode
    {
        NONE,
        USER,
        /// <summary>
        /// Counts the real modes, so it must stay after the last usable mode.
        /// </summary>
        NUM_QUOTA_MODES,

        DEFAULT_QUOTA_MODE = NONE,
        None = NONE,
        User = USER
    };
}
