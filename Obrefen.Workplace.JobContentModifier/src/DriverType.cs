namespace Obrefen.Workplace.JobContentModifier
{
    /// <summary>
    /// Values are set explicitly; keep them stable if they are stored or compared as numbers.
    /// </summary>
    public enum DriverType
    {
        Unidentified = 0,
        CustomDriver = 1,
        GPDBasicPCL6 = 2,
        GPDBasicPS = 3
    }
}
