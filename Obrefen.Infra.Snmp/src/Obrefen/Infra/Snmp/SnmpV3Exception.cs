using System;

namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// Carries an SNMPV3ERROR code so callers can branch on the failure kind without parsing the
    /// message text.
    /// </summary>
    [Serializable]
    public class SnmpV3Exception : SnmpCollException
    {
        SNMPV3ERROR m_ErrorCode;

        public SnmpV3Exception(string message, SNMPV3ERROR errorCode)
            : base(message)
        {
            this.m_ErrorCode = errorCode;
        }

        public SnmpV3Exception(Exception inner, string message, SNMPV3ERROR errorCode)
            : base(message, inner)
        {
            this.m_ErrorCode = errorCode;
        }

        public SNMPV3ERROR ErrorCode
        {
            get
            {
                return m_ErrorCode;
            }
        }
    }
}
