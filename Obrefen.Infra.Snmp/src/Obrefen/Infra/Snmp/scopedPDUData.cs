using System;
using System.IO;
using System.Security.Cryptography;
using Obrefen.Security.Cryptography;

using MimeZo.SecurityProvider;

namespace Obrefen.Infra.Snmp
{
	/// <summary>
	/// ScopedPDU's ASN syntax is
	/// 
	/// ScopedPDU::=SEQUENCE{
	///		contextEngineID OCTET STRING,
	///		contextName		OCTET STRING,
	///		DATA			CHOICE{
	///				plaintext	PDUs,   // defined in RFC-3416
	///				encryptedPDU OCTET STRING
	///		}
	///	}
	/// </summary>
	internal class scopedPDUData
	{
		private byte[] contextEngineID;
		private byte[] contextName;

		internal scopedPDUData () 
		{
		}

		internal scopedPDUData (X690.Universal scopedPduObj)
		{
			DecodeScopedPdu (scopedPduObj);
		}

		internal scopedPDUData (scopedPDUData srcObj) 
		{
			if ((srcObj != null) && (srcObj.contextEngineID != null))
			{
				contextEngineID = new byte[srcObj.contextEngineID.Length];
				Buffer.BlockCopy (srcObj.contextEngineID, 0, contextEngineID, 0, srcObj.contextEngineID.Length);
			}
			if ((srcObj != null) && (srcObj.contextName != null))
			{
				contextName = new byte[srcObj.contextName.Length];
				Buffer.BlockCopy (srcObj.contextName, 0, contextName, 0, srcObj.contextName.Length);
			}
		}

		internal byte[] SnmpContextEngineID
		{
			get
			{
				return contextEngineID;
			}
			set
			{
				contextEngineID = value;
			}
		}

		internal byte[] SnmpContextName
		{
			get
			{
				return contextName;
			}
			set
			{
				contextName = value;
			}
		}

		internal X690.Universal EncodeScopedPDUWithEncryption (X690.Universal pdu, byte[] privacyKey, int snmpEngineBoots, int snmpEngineTime, ref byte[] privacyParameters, PrivacyProtocolType privProto) 
		{
			if (contextEngineID == null)
			{
				throw new SnmpV3Exception ("Null or Unknown Snmp Engine ID", SNMPV3ERROR.USM_UnknownEngineID);
			}
			if (contextName == null)
			{
				throw new SnmpV3Exception ("contextName of the destination device is null", SNMPV3ERROR.Snmp_InternalError);
			}
			if (pdu == null)
			{
				throw new SnmpV3Exception ("PlainText PDU is null", SNMPV3ERROR.Snmp_InternalError);
			}
			X690.Universal engineIDOctateString = new X690.Universal (contextEngineID);
			X690.Universal contextNameOctateString = new X690.Universal (contextName);

			X690.Universal unEncryptedScopedPDU = new X690.Universal (new X690.BERtag (X690.BERtype.Universal, true , 16), 
				new X690.Universal [] {engineIDOctateString, contextNameOctateString,  pdu});
			MemoryStream memStr = new MemoryStream ();
			unEncryptedScopedPDU.Send (memStr);
			byte [] unEncryptedBytes = memStr.ToArray ();
			EncryptedInfo encInfo=new EncryptedInfo();
			if(privProto==PrivacyProtocolType.CBS_DEC)
			{
				encInfo = AuthenticationModule.GenerateDESEncription (privacyKey, unEncryptedBytes, unEncryptedBytes.Length, snmpEngineBoots, new SecureRandomNumberGenerator().Next(65351));
			}
			else if(privProto==PrivacyProtocolType.AES128)
			{
				encInfo=AuthenticationModule.GenerateAESEncription (privacyKey, unEncryptedBytes, unEncryptedBytes.Length, snmpEngineBoots,snmpEngineTime,new SecureRandomNumberGenerator().Next(65351),128);
			}
			else
			{
				encInfo=AuthenticationModule.GenerateAESEncription (privacyKey, unEncryptedBytes, unEncryptedBytes.Length, snmpEngineBoots,snmpEngineTime,new SecureRandomNumberGenerator().Next(65351),256);
			}
			privacyParameters = encInfo.salt;
			X690.Universal encryptedPDU = new X690.Universal (encInfo.encryptedData);
			memStr.Close ();
			return encryptedPDU;
		}

		internal X690.Universal EncodeScopedPDU (X690.Universal pdu) 
		{

			if (contextEngineID == null)
			{
				throw new SnmpV3Exception ("Null or Unknown Snmp Engine ID", SNMPV3ERROR.USM_UnknownEngineID);
			}
			if (contextName == null)
			{
				throw new SnmpV3Exception ("contextName of the destination device is null", SNMPV3ERROR.Snmp_InternalError);
			}
			if (pdu == null)
			{
				throw new SnmpV3Exception ("PlainText PDU is null", SNMPV3ERROR.Snmp_InternalError);
			}
			X690.Universal engineIDOctateString = new X690.Universal (contextEngineID);
			X690.Universal contextNameOctateString = new X690.Universal (contextName);

			X690.Universal unEncryptedScopedPDU = new X690.Universal (new X690.BERtag (X690.BERtype.Universal, true , 16), 
				new X690.Universal [] {engineIDOctateString, contextNameOctateString,  pdu});
			return unEncryptedScopedPDU;
		}
		
		private void DecodeScopedPdu (X690.Universal scopedPduObj)
		{
			SnmpType type = (SnmpType) (scopedPduObj.type.ToByte ());
			
			if (type == SnmpType.Sequence)
			{
				X690.Universal [] scopedPdu = (X690.Universal []) scopedPduObj.Value;

				if (scopedPdu == null || scopedPdu.Length != 3)
				{
					throw new SnmpV3Exception ("DecodeScopedPdu: Total number of pdu's contained in scoped PDU are not 3."+
						Convert.ToByte(type), SNMPV3ERROR.Snmp_ParseError);
				}
				if (((byte) (SnmpType.OctetString)) == scopedPdu [0].type.ToByte())
				{
					contextEngineID = scopedPdu[0].GetBytes;
				}
				if (((byte) (SnmpType.OctetString)) == scopedPdu [1].type.ToByte())
				{
					contextName = scopedPdu[1].GetBytes;
				}
			}
			else
			{
				throw new SnmpV3Exception ("DecodeScopedPdu: Type of recieved PDU is not ASN type sequence. "+
					" Type is:" + Convert.ToByte (type), SNMPV3ERROR.Snmp_ParseError);
			}
		}

	}
}
