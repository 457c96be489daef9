namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The values are out of declaration order: GenericLogCom is 6 and GenericLogNonCom is 5.
    /// Numbers 1 and 2 are unused. Values are stored by number, so keep them fixed.
    /// </summary>
    public enum LogType
    {
        Application = 0,
        SchedulerCOM = 3,
        SchedulerNonCOM = 4,
        GenericLogCom = 6,
        GenericLogNonCom = 5,
        DSC = 7
    }
}
