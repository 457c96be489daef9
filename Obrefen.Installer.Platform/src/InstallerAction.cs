public class InstallerAction
{
    public InstallerAction()
    {
    }

    /// <summary>
    /// Values 1602, 1603 and 1626 are Windows Installer error codes.
    /// </summary>
    public enum Result : int
    {
        Success = 0,
        SkipRemainingActions = 259,
        UserExit = 1602,
        Failure = 1603,
        NotExecuted = 1626,
        SuccessNoContinue = 10250,
    }
}
