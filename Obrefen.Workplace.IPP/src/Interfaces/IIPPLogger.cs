namespace Obrefen.Workplace.IPP.Interfaces
{
    /// <summary>
    /// Ipp logging interface
    /// </summary>
    public interface IIPPLogger
    {
        /// <summary>
        /// Log Information 
        /// </summary>
        /// <param name="messageFormat"></param>
        /// <param name="args"></param>
        void LogInfo(string messageFormat, params object[] args);
    }
}
