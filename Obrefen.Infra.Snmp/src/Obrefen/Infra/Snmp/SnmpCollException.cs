namespace Obrefen.Infra.Snmp
{
    using System;

    /// <summary>
    ///  Snmp Exception class.
    /// </summary>
    [Serializable]
    public class SnmpCollException : ApplicationException
    {
        public SnmpCollException(string message)
            : base(message)
        {
        }

        public SnmpCollException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
