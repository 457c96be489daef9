namespace Obrefen.XDM.Logger.EventLogging
{
    /// <summary>
    /// The numbers are cast from the int logtype parameters, so gaps such as 1 and 2 fall to the
    /// default branch.
    /// </summary>
    public enum LogType
    {
        XDM = 0,
        SchedulerCOM = 3,
        SchedulerNonCOM = 4,
        GenericLogNonCom = 5,
        GenericLogCom = 6,
        DSC = 7,
        Discovery = 8
    }
}
