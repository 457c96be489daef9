namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// Numbered steps for handling a package backup and definition file.
    /// </summary>
    public enum MicrosoftPackageExecutionType
    {
        GenerateBackupFile = 1,

        UnPackBackupFile = 2,

        RePackDefinitionFile = 3,

        RestoreBackupFile = 4
    }
}
