using System;
using System.IO;
using EvroLio;


namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// Holds the USM security parameters of one SNMPv3 message: engine ID, boots, time, user, auth
    /// and privacy parameters.
    /// </summary>
    class SnmpSecurity
    {
        protected Log m_log = new Log();
        //-----global variables-----

        byte[] msgAuthoritativeEngineID;
        int msgAuthoritativeEngineBoots;
        int msgAuthoritativeEngineTime;
        SnmpUser msgUserObject = null;
        byte[] msgAuthenticationParameters = null;
        byte[] msgPrivacyParameters = null;



        //-----constructor as function prototype or function-----

        public SnmpSecurity()
        {

        }
        public SnmpSecurity(X690.Universal secObj)
        {
            //---------

            DecodeSnmpSecurity(secObj);
        }

        //--copy constructor SnmpSecurity
        public SnmpSecurity(SnmpSecurity srcObj)
        {
            // Each byte array gets its own copy, so changing one instance's buffers leaves the
            // source untouched; a null source array stays null here.
            if (srcObj != null && srcObj.msgAuthoritativeEngineID != null)
            {
                this.msgAuthoritativeEngineID = new byte[srcObj.msgAuthoritativeEngineID.Length];
                Buffer.BlockCopy(srcObj.msgAuthoritativeEngineID, 0, this.msgAuthoritativeEngineID, 0, srcObj.msgAuthoritativeEngineID.Length);
            }

            if (srcObj != null && srcObj.msgAuthenticationParameters != null)
            {
                this.msgAuthenticationParameters = new byte[srcObj.msgAuthenticationParameters.Length];
                Buffer.BlockCopy(srcObj.msgAuthenticationParameters, 0, this.msgAuthenticationParameters, 0, srcObj.msgAuthenticationParameters.Length);
            }

            if (srcObj != null && srcObj.msgPrivacyParameters != null)
            {
                this.msgPrivacyParameters = new byte[srcObj.msgPrivacyParameters.Length];
                Buffer.BlockCopy(srcObj.msgPrivacyParameters, 0, this.msgPrivacyParameters, 0, srcObj.msgPrivacyParameters.Length);
            }
            // Unlike the arrays above this line has no null check, so a null srcObj throws here.
            this.msgUserObject = new SnmpUser(srcObj.msgUserObject);

            // Boots and time are value types and are copied directly.
            this.msgAuthoritativeEngineBoots = srcObj.msgAuthoritativeEngineBoots;
            this.msgAuthoritativeEngineTime = srcObj.msgAuthoritativeEngineTime;
        }
        public byte[] AuthoritativeEngineId
        {
            get
            {
                return msgAuthoritativeEngineID;
            }
            set
            {
                msgAuthoritativeEngineID = value;
            }
        }

        public int SnmpEngineBoot
        {
            get
            {
                return msgAuthoritativeEngineBoots;
            }
            set
            {
                msgAuthoritativeEngineBoots = value;
            }
        }

        public int SnmpEngineBootTime
        {
            get
            {
                return msgAuthoritativeEngineTime;
            }
            set
            {
                msgAuthoritativeEngineTime = value;
            }
        }

        public byte[] AuthenticationParameters
        {
            get
            {
                return msgAuthenticationParameters;
            }
            set
            {
                msgAuthenticationParameters=value;
            }
        }

        public byte[] PrivacyParameters
        {
            get
            {
                return msgPrivacyParameters;
            }
            set
            {
                msgPrivacyParameters = value;
            }
        }

        public SnmpUser UserObject
        {
            get
            {
                return msgUserObject;
            }
            set
            {
                msgUserObject = value;
            }

        }



        //security : for encoding snmp security
        public byte[] EncodeSnmpSecurity()
        {
            // All four are needed because the encoded sequence must always carry six fields; an
            // empty array is fine, but null is rejected.
            if (msgPrivacyParameters == null || msgAuthenticationParameters == null
                                        || msgAuthoritativeEngineID == null || msgUserObject == null)
            {
                throw new Exception("One of the parameters {msgPrivacyParameters,  msgAuthenticationParameters,msgAuthoritativeEngineID, userName} is null");
            } //---------

            MemoryStream stream = new MemoryStream();

            // Order matters: engine ID, boots, time, user name, auth parameters, privacy
            // parameters. DecodeSnmpSecurity reads the fields back by these positions.
            X690.Universal engineIDUniversalObject = new X690.Universal(msgAuthoritativeEngineID);

            X690.Universal engineBootUniversalObject = new X690.Universal(msgAuthoritativeEngineBoots);

            X690.Universal engineTimeUniversalObject = new X690.Universal(msgAuthoritativeEngineTime);

            X690.Universal userNameObject = null;
           
           userNameObject = new X690.Universal(msgUserObject.UserName);

            X690.Universal AuthParUniversalObject = new X690.Universal(msgAuthenticationParameters);

            X690.Universal PrivParUniversalObject = new X690.Universal(msgPrivacyParameters);


            // final securityVariableList
            X690.Universal secVarList = new X690.Universal(new X690.BERtag(X690.BERtype.Universal, true, 16), new X690.Universal[] { engineIDUniversalObject, engineBootUniversalObject, engineTimeUniversalObject, userNameObject, AuthParUniversalObject, PrivParUniversalObject });

            // Tag 16 with the constructed flag set is the universal SEQUENCE, so all six fields go
            // out as one wrapped sequence.
            secVarList.Send(stream);

            byte[] encodedSecurityData;

            encodedSecurityData = stream.ToArray();

            stream.Close();

            return encodedSecurityData;

        }//---------

        private void DecodeSnmpSecurity(X690.Universal secObj)
        {
            // Only a SEQUENCE is accepted; any other outer tag throws a parse error that reports
            // the actual tag byte.
            SnmpType tagObj = (SnmpType)(secObj.type.ToByte());

            if (tagObj == SnmpType.Sequence)
            {
                X690.Universal[] ObjArr = (X690.Universal[])(secObj).Value;

                // Exactly six elements are required, so an empty, short or long list fails before
                // any field is read.
                if (ObjArr == null || ObjArr.Length != 6)
                {
                    throw new SnmpV3Exception("DecodeSnmpSecurity: Total secArr objects in message are not 6", SNMPV3ERROR.Snmp_ParseError);
                }

                //first octet string
                if ((byte)SnmpType.OctetString == ObjArr[0].type.ToByte())
                {
                    // A field whose tag does not match keeps its earlier value rather than
                    // throwing, so a mistyped field goes unnoticed.
                    msgAuthoritativeEngineID = ObjArr[0].GetBytes;
                }//---------

                //Integer is next 
                if ((byte)SnmpType.Integer == ObjArr[1].type.ToByte())
                {
                    msgAuthoritativeEngineBoots = (int)ObjArr[1].Value;
                }//---------
                Log.WriteEntry("Decoded msgAuthoritativeEngineBoots:" + msgAuthoritativeEngineBoots.ToString(), System.Diagnostics.EventLogEntryType.Information);

                if ((byte)SnmpType.Integer == ObjArr[2].type.ToByte())
                {
                    msgAuthoritativeEngineTime = (int)ObjArr[2].Value;
                }//---------
                Log.WriteEntry("Decoded msgAuthoritativeEngineTime:" + msgAuthoritativeEngineTime.ToString(), System.Diagnostics.EventLogEntryType.Information);

                if ((byte)SnmpType.OctetString == ObjArr[3].type.ToByte())
                {
                    // The user object is replaced only when the string is not null; otherwise the
                    // previous user stays.
                    string userNameStr = ObjArr[3].ToString();
                    if (userNameStr != null)
                    {
                        this.msgUserObject = new SnmpUser(userNameStr);
                    }
                }//---------

                // authParameters
                if ((byte)SnmpType.OctetString == ObjArr[4].type.ToByte())
                {
                    this.msgAuthenticationParameters = ObjArr[4].GetBytes;
                }//---------

                //privacyParameters
                if ((byte)SnmpType.OctetString == ObjArr[5].type.ToByte())
                {
                    this.msgPrivacyParameters = ObjArr[5].GetBytes;
                }//---------
            }
            else
            {
                throw new SnmpV3Exception("DecodeSnmpSecurity: InValid ASN Sequence in the message: Actual Type is: " + (byte)tagObj, SNMPV3ERROR.Snmp_ParseError);
            }
        }//---------

        protected Log Log
        {
            get
            {
                return m_log;
            }
            set
            {
                m_log = value;
            }
        }
    }//---------

}
