namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// open type - decides snmpv1/v2/v3
    /// </summary>
    public enum SNMPMODELS { SNMPV1, SNMPV2 = 2, SNMPV3 }
        
    /// <summary>
    /// Write-Read operation
    /// </summary>
    public enum OPERATION_STATUS { OperationCompleted, OperationInitiated, OperationNotCompleted }
    
    /// <summary>
    /// authentication encryption policy
    /// </summary>
    public enum AuthProtocolType {SHA,MD5,SHA256,NoProtocol}

    /// <summary>
    /// privacy encryption policy
    /// </summary>
	public enum PrivacyProtocolType { CBS_DEC=1, NoProtocol=4, AES128=2, AES256=3 }

    /// <summary>
    /// used to return encrypted data
    /// </summary>
    public struct EncryptedInfo
    {
        /// <summary>
        /// A default EncryptedInfo holds null for both arrays.
        /// </summary>
        public byte[] encryptedData;
        public byte[] salt;
    }

    /// <summary>
    /// used to store key schedule
    /// </summary>
    public struct KeySched
    { 
        /// <summary>
        /// Jagged, so each key can differ in length; a default KeySched holds null.
        /// </summary>
        public byte[][] keyList; 
    }
}
