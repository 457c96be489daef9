namespace Obrefen.Infra.Snmp
{
    using System;

    /// <summary>
    ///  This method stores all OID Values.
    /// </summary>
    public class _OidValue
    {
        #region Constructor, Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="_OidValue"/> class.
        /// </summary>
        public _OidValue()
        {
            // The default is a null value of type snmpNull.
            this.SetValue(SNMPVALUE.snmpNull, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="_OidValue"/> class.
        /// </summary>
        /// <param name="oidVal">the class instance input.</param>
        public _OidValue(bool oidVal)
        {
            this.SetValue(SNMPVALUE.boollean, oidVal);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="_OidValue"/> class.
        /// </summary>
        /// <param name="oidVal">the class instance input.</param>
        public _OidValue(int oidVal)
        {
            this.SetValue(SNMPVALUE.integer, oidVal);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="_OidValue"/> class.
        /// </summary>
        /// <param name="oidVal">the class instance input.</param>
        public _OidValue(ulong oidVal)
        {
            this.SetValue(SNMPVALUE.unsignedLong, oidVal);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="_OidValue"/> class.
        /// </summary>
        /// <param name="valType">the class instance input.</param>
        /// <param name="oidVal">the class instance input.</param>
        public _OidValue(SNMPVALUE valType, string oidVal)
        {
            this.SetValue(valType, oidVal);
        }
        #endregion

        #region Member Variables

        /// <summary>
        /// Hold the Value of The Oid.
        /// </summary>
        private object m_valueOfOid;

        /// <summary>
        /// Holds the type of Value of The Oid.
        /// </summary>
        private SNMPVALUE m_valueType;

        /// <summary>
        /// Hold the type of type.
        /// </summary>
        private OIDTYPE m_oidType;

        /// <summary>
        /// Hold the bytes of The Binary Data.
        /// </summary>
        private byte[] bytes;
        #endregion

        #region Public Interface

        /// <summary>
        /// Gets or sets holds the bytes.
        /// </summary>
        /// <value>Bytes data.</value>
        public byte[] BytesData
        {
            get
            {
                return this.bytes;
            }

            set
            {
                this.bytes = value;
            }
        }

        /// <summary>
        /// Gets or sets holds the type of OidType.
        /// </summary>
        /// <value>Oid type.</value>
        public OIDTYPE OidType
        {
            get { return this.m_oidType; }

            set { this.m_oidType = value; }
        }

        /// <summary>
        /// Gets holds the value type.
        /// </summary>
        /// <value>Value type.</value>
        public SNMPVALUE valueType
        {
            get
            {
                return this.m_valueType;
            }
        }

        /// <summary>
        /// Gets ValueOfOid.
        /// </summary>
        /// <value>Value.</value>
        public object Value
        {
            get
            {
                return this.m_valueOfOid;
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Sets the type of value of the Oid.
        /// </summary>
        /// <param name="valType">the value type of the OID.</param>
        /// <param name="val">Entry of the OID.</param>
        /// <returns>Returns the Void.</returns>
        public void SetValue(SNMPVALUE valType, object val)
        {
            this.m_valueType = valType;
            this.m_valueOfOid = val;
            // Each SetValue clears BytesData and resets OidType to FirstOid, so set those after
            // the value.
            this.bytes = null;
            this.m_oidType = OIDTYPE.FirstOid;
        }

        /// <summary>
        /// Implelents the copy of Oid.
        /// </summary>
        /// <param name="source">The object _OidValue.</param>
        /// <returns> Returns _OidValue Instance.</returns>
        public static _OidValue CopyTo(_OidValue source)
        {
            _OidValue copy = new _OidValue();
            // The value object itself is shared, not copied. Only the byte array gets a copy of
            // its own.
            copy.m_valueOfOid = source.m_valueOfOid;
            copy.m_valueType = source.m_valueType;
            copy.m_oidType = source.m_oidType;
            if (source.bytes != null)
            {
                // copy always comes from the default constructor, so bytes is null here and a new
                // array of the same length is made.
                if (copy.bytes == null)
                {
                    copy.bytes = new byte[source.bytes.Length];
                }

                Buffer.BlockCopy(source.bytes, 0, copy.bytes, 0, source.bytes.Length);
            }

            return copy;
        }
    }
    #endregion
}
