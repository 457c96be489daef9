/*
 * Builds and parses SNMPv3 messages as a BER SEQUENCE of version, header data, security parameters
 * wrapped in an octet string, and a plain or encrypted scoped PDU. An instance holds three parts
 * that the encoder and decoder read and replace: header, security and scoped PDU.
 * GenerateRequestMessage sets the flags, message ID and engine ID on those parts, encrypts the
 * scoped PDU when privacy is on, and when authenticating encodes the packet twice, first with a
 * zero digest placeholder and then with the real digest. A reply is parsed by the decoding
 * constructor, which needs the object that sent the request for the user's keys and for its
 * message ID, boot counters and user name.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using Obrefen.Security.Cryptography;


using MimeZo.SecurityProvider;

namespace Obrefen.Infra.Snmp
{
	/// <summary>
	/// For more details about the following Message format please go through RFC-3412 structure of message
	/// The following is a ASN.1 notation of message format
	/// 
	/// message::=SEQUENCE
	/// {
	///		msgVersion	(2 Bytes)		INTEGER ( 0..2147483647),
	///		msgGlabalData HeaderData,
	///		msgSecurityParameters	OCTET STRING,
	///		msgData		ScopedPDU or Encrypted PDU
	///		
	/// }
	/// </summary>
	public class SnmpV3
	{	
		/// <summary>
		/// Holds the auth, privacy and report flags and the message ID; it is replaced wholesale
		/// when a reply is decoded.
		/// </summary>
		internal HeaderData m_MessageHeaderObj;
		/// <summary>
		/// Holds the authoritative engine ID, boot counters, user and the authentication and
		/// privacy parameter bytes that go into the security octet string.
		/// </summary>
		internal SnmpSecurity m_MsgSecurityObj;
		/// <summary>
		/// Holds the context engine ID and context name; also encodes and decodes the scoped PDU,
		/// with or without encryption.
		/// </summary>
		internal scopedPDUData m_ScopedPDUObj;
		private int m_MsgVersion = 3;
		/// <summary>
		/// The decoding constructor clears this before DecodeMessage reads it, so on that path the
		/// boot-counter and user-name checks always run when the reply is authenticated.
		/// </summary>
		private bool m_IsEngineDiscovery = true;
		
		/// <summary>
		/// Creates Snmp Message V3 object with default Values
		/// Default Message Version is 3.
		/// </summary>
		public SnmpV3 ()
		{
			m_MessageHeaderObj = new HeaderData ();
			m_MsgSecurityObj = new SnmpSecurity ();
			m_ScopedPDUObj = new scopedPDUData ();
			m_IsEngineDiscovery = true;
		}
		
		/// <summary>
		/// Create a new Snmp V3 message the properties of the source message
		/// This is usually used to create and receive msg object with all security
		/// credentials that were used by send message. User can create two message objects
		/// One object contains outmessage properties and used to send message properties
		/// After receiving the message const. Create new Snmp Message V3 with incoming message and these 
		/// selected properties. New object will have authentication and privacy params from outGoing msg
		/// </summary>
		public SnmpV3 (SnmpV3 srcObj)
		{
			// Each part is built by its own constructor from the source's part, so the new object
			// carries the sender's user, engine ID, flags and message ID needed to check a reply.
			m_MsgVersion = srcObj.m_MsgVersion;
			m_MessageHeaderObj = new HeaderData (srcObj.m_MessageHeaderObj);
			m_MsgSecurityObj = new SnmpSecurity (srcObj.m_MsgSecurityObj);
			m_ScopedPDUObj = new scopedPDUData (srcObj.m_ScopedPDUObj);
			m_IsEngineDiscovery = srcObj.m_IsEngineDiscovery;
		}
		
		/// <summary>
		/// Decode the messages and return pdu requested
		/// </summary>
		/// <param name="message">Message data</param>
		/// <param name="messageLen">length of the message</param>
		/// <param name="inputV3Obj">SnmpV3 Message Object that represents send message</param>
		/// <param name="retPdu">Decoded Pdu is returned to the caller. Callers need not know the pdu type
		/// casting is done internally vby the API s based on scopedpdu type</param>
		/// <exception cref="SnmpV3Exception">
		/// Throws an exception if passed in out going message is null
		/// Authentication and Privacey params of out going messages do not match with incoming
		/// Message version is not 3
		/// Message is not in ASN.1 format</exception>
		public SnmpV3 (byte [] message, int messageLen, SnmpV3 inputV3Obj, ref X690.Universal retPdu)
		{
			// Must be cleared before DecodeMessage, which reads IsThisEngineDiscovery to decide
			// whether to run the time-window and user checks.
			m_IsEngineDiscovery = false;
			// All three parts and the version are replaced by decoded values; retPdu receives the
			// inner PDU, not the whole scoped PDU.
			retPdu = DecodeMessage (message, messageLen, inputV3Obj);
		}

		/// <summary>
		/// Get or set the Message processing model.
		///Value of 0-SNMPv1
		///         1-SNMPv2
		///         2-SNMPv2c
		///         3-SNMPv3
		/// In our case this value is always 3
		/// </summary>
		public int MessageProcessingModel
		{
			get
			{
				// EnocodeSnmpV3Packet writes this value as the message version; decoding
				// overwrites it only when the first element is an INTEGER.
				return m_MsgVersion;
			}
			set
			{
				m_MsgVersion = value;
			}
		}

		/// <summary>
		/// The snmpEngineBoots object indicates the number of times that the SNMP engine has (re-)booted since its initial configuration.
		/// </summary>
		public int SnmpEngineBoot
		{
			get
			{
				// Reads through to the security part, so after a reply is decoded this returns the
				// reply's value rather than the one set here.
				return m_MsgSecurityObj.SnmpEngineBoot;
			}
			set
			{
				m_MsgSecurityObj.SnmpEngineBoot = value; 
			}
		}

		/// <summary>
		///The snmpEngineTime object indicates the number of seconds since the value of the snmpEngineBoots object last changed.
		/// </summary>
		public int SnmpEngineBootTime
		{
			get
			{
				return m_MsgSecurityObj.SnmpEngineBootTime;
			}
			set
			{
				m_MsgSecurityObj.SnmpEngineBootTime = value;
			}
		}

		/// <summary>
		/// Get or set the context name for current message instance.
		/// </summary>
		public byte[] ContextName
		{
			get
			{
				// Only the context engine ID drives security: GenerateRequestMessage reads its
				// Length and copies it into the authoritative engine ID used to localize keys.
				return m_ScopedPDUObj.SnmpContextName;
			}
			set
			{
				m_ScopedPDUObj.SnmpContextName = value;
			}
		}

		/// <summary>
		/// Get or set the context EngineID for current message instance.
		/// </summary>
		public byte[] ContextEngineId
		{
			get
			{
				return m_ScopedPDUObj.SnmpContextEngineID;
			}
			set
			{
				m_ScopedPDUObj.SnmpContextEngineID = value;
			}
		}

		/// <summary>
		/// Get or set SnmpUser Object. This object contains authentication and
		/// privacy protocol types and user credentials
		/// </summary>
		public SnmpUser V3User
		{
			get
			{
				// Must be set before GenerateRequestMessage, which throws when it is null;
				// DecodeMessage takes keys and protocols from the user of the object passed in.
				return m_MsgSecurityObj.UserObject;
			}
			set
			{
				m_MsgSecurityObj.UserObject = value;
			}
		}

		/// <summary>
		/// Indentfy weather this is Engine discovery or Not.
		/// </summary>
		public bool IsThisEngineDiscovery
		{
			get
			{
				return m_IsEngineDiscovery;
			}
			set
			{
				m_IsEngineDiscovery = value;
			}
		}
		
		/// <summary>
		/// Serializes the current state of all parts at call time, so a caller can change the
		/// authentication parameters between two calls and get two different encodings of the same
		/// PDU.
		/// </summary>
		private byte [] EnocodeSnmpV3Packet (X690.Universal msgScopedPdu)
		{
			MemoryStream memStr = new MemoryStream ();
			X690.Universal snmpVersion = new X690.Universal (m_MsgVersion);
			X690.Universal encodedMsgHeaderData = m_MessageHeaderObj.EncodeHeaderData ();
			X690.Universal encodedSecParamsOctStr = new X690.Universal (m_MsgSecurityObj.EncodeSnmpSecurity ());
			 
			// A universal constructed tag with number 16 is the BER SEQUENCE that wraps version,
			// header, security string and scoped PDU.
			X690.Universal snmpMessage = new X690.Universal (new X690.BERtag (X690.BERtype.Universal, true, 16),
				new X690.Universal [] {snmpVersion, encodedMsgHeaderData, encodedSecParamsOctStr, msgScopedPdu});
			snmpMessage.Send (memStr);
			byte [] retData = memStr.ToArray ();
			memStr.Close ();
			return retData;
		}

		public byte [] GenerateRequestMessage (X690.Universal pduToEncode)
		{
			X690.Universal scopedPduAsn = null;
			byte [] retData = null;
			SnmpUser userObject = m_MsgSecurityObj.UserObject;
			if (userObject == null)
			{
				throw new SnmpV3Exception ("Snmp V3 UserObject can't be null", SNMPV3ERROR.Snmp_InternalError);
			}

			// With an empty context engine ID, as in a discovery request, neither flag is set and
			// the message goes out plain. Flags are only ever set, never cleared, so reusing an
			// object keeps earlier flags.
			if (m_ScopedPDUObj.SnmpContextEngineID.Length != 0)
			{
				if (!((int)userObject.AuthProtocol == (int)AuthProtocolType.NoProtocol))
				{
					m_MessageHeaderObj.AuthFlag = true;
				}
				if (!(userObject.PrivacyProtocol == PrivacyProtocolType.NoProtocol))
				{
					m_MessageHeaderObj.PrivacyFlag = true;
				}
			}
			// A fresh random ID on each call; a reply must echo it, and DecodeMessage compares
			// against the ID stored here, so the same object must later be passed as inputV3Obj.
			m_MessageHeaderObj.MessageID = new SecureRandomNumberGenerator().Next();
			m_MessageHeaderObj.ReportFlag = true;
			// Keys are localized with this engine ID both here and when the reply is checked.
			m_MsgSecurityObj.AuthoritativeEngineId = m_ScopedPDUObj.SnmpContextEngineID;

			// Stays empty unless the encryption call fills it through the ref parameter with the
			// salt the receiver needs.
			byte [] desSalt = new byte [0];
			if (m_MessageHeaderObj.PrivacyFlag)
			{
				byte[] privKey = userObject.GetPrivacyLocalizedKey(m_MsgSecurityObj.AuthoritativeEngineId, userObject.PrivacyProtocol);
				scopedPduAsn = m_ScopedPDUObj.EncodeScopedPDUWithEncryption (pduToEncode,
					privKey, m_MsgSecurityObj.SnmpEngineBoot,m_MsgSecurityObj.SnmpEngineBootTime, 
					ref desSalt,userObject.PrivacyProtocol);
				m_MsgSecurityObj.PrivacyParameters = desSalt;
			}
			else
			{
				scopedPduAsn = m_ScopedPDUObj.EncodeScopedPDU (pduToEncode);
				m_MsgSecurityObj.PrivacyParameters = desSalt;
			}
			
			if (m_MessageHeaderObj.AuthFlag)
			{
				// Twelve zero bytes reserve the exact space of the digest, so the packet hashed
				// here has the same length and layout as the one finally sent; the receiver zeroes
				// those bytes again before hashing.
				byte [] md5Mask = new byte [12];
				m_MsgSecurityObj.AuthenticationParameters = md5Mask;
				byte [] encdoedSnmpMessage = EnocodeSnmpV3Packet (scopedPduAsn);
				// If the auth protocol is neither MD5 nor SHA, the zero placeholder stays in and
				// the second encoding sends it unchanged.
				if (userObject.AuthProtocol == AuthProtocolType.MD5)
				{
					byte[] authKey = userObject.GetAuthenticationLocalizedKey(m_MsgSecurityObj.AuthoritativeEngineId) ;
					m_MsgSecurityObj.AuthenticationParameters = AuthenticationModule.AuthenticateMessageUsingMD5(authKey, 
						encdoedSnmpMessage, encdoedSnmpMessage.Length);
				}
				else if (userObject.AuthProtocol == AuthProtocolType.SHA)
				{
					byte[] authKey=userObject.GetAuthenticationLocalizedKey(m_MsgSecurityObj.AuthoritativeEngineId);
					m_MsgSecurityObj.AuthenticationParameters = AuthenticationModule.AuthenticateMessageUsingSHA(authKey,
						encdoedSnmpMessage, encdoedSnmpMessage.Length);
				}
				// Re-encodes with the computed digest now in the security parameters.
				retData = EnocodeSnmpV3Packet (scopedPduAsn);
			}
			else
			{
				m_MsgSecurityObj.AuthenticationParameters = new byte[0];
				retData = EnocodeSnmpV3Packet (scopedPduAsn);
			}
			return retData;
		}

		/// <summary>
		/// Utility method
		/// </summary>
		/// <param name="contents"></param>
		/// <param name="len"></param>
		/// <returns></returns>
		static public string byteToString (byte [] contents, int len)
		{
			if (contents == null)
			{
				return null;
			}
			StringBuilder valString = new StringBuilder ();
			for (int index = 0;index < contents.Length && index < len;index ++)
			{
				valString.Append (contents [index]);
				valString.Append (',');
			}
			return valString.ToString (0, len);
		}

		private X690.Universal DecodeMessage (byte [] message, int messageLen, SnmpV3 inputV3Obj)
		{
			X690.Universal decodedPdu = null;
			if (inputV3Obj == null)
			{
				throw new SnmpV3Exception ("DecodeMessage: Snmp V3 input object is NULL", SNMPV3ERROR.Snmp_InternalError);
			}
			// Reads only the first messageLen bytes, so a larger receive buffer can be passed.
			MemoryStream msgStream = new MemoryStream (message, 0, messageLen, false);
			SnmpBER topLevelASN = new SnmpBER (msgStream);
			
			if (topLevelASN.type.ToByte () == ((byte) SnmpType.Sequence))
			{
				ulong totalDecodedBytes = 0;
				X690.Universal [] contents = (X690.Universal []) topLevelASN.Value;

				if (contents == null || contents.Length != 4)
				{
					throw new SnmpV3Exception ("DecodeMessage: Total asnArr objects in message are not 4. Invalid Message stream is: " +
						byteToString (message, messageLen), SNMPV3ERROR.Snmp_ParseError);
				}
				totalDecodedBytes = totalDecodedBytes + topLevelASN.type.ExtLength () + topLevelASN.m_DecodedLenBytes;
				// A non-INTEGER first element is skipped, leaving the version unchanged.
				if (((byte) SnmpType.Integer) == contents [0].type.ToByte ())
				{
					m_MsgVersion = (int) contents [0].Value;
				}
				totalDecodedBytes = totalDecodedBytes + contents [0].totalLength;
				m_MessageHeaderObj = new HeaderData (contents [1]);
				totalDecodedBytes = totalDecodedBytes + contents [1].totalLength;

				if (((byte) SnmpType.OctetString) == contents [2].type.ToByte ())
				{
					MemoryStream snmpSecStream = new MemoryStream (contents [2].GetBytes, false);
					SnmpBER snmpsecuritypartObj = new SnmpBER (snmpSecStream);
					m_MsgSecurityObj = new SnmpSecurity (snmpsecuritypartObj);
					totalDecodedBytes = totalDecodedBytes + contents [2].type.ExtLength () + contents [2].m_DecodedLenBytes;
					totalDecodedBytes = totalDecodedBytes + snmpsecuritypartObj.type.ExtLength () + snmpsecuritypartObj.m_DecodedLenBytes;
					totalDecodedBytes = totalDecodedBytes + snmpsecuritypartObj [0].totalLength + snmpsecuritypartObj [1].totalLength;
					totalDecodedBytes = totalDecodedBytes + snmpsecuritypartObj [2].totalLength + snmpsecuritypartObj [3].totalLength;
					totalDecodedBytes = totalDecodedBytes + snmpsecuritypartObj [4].type.ExtLength () + snmpsecuritypartObj [4].m_DecodedLenBytes;
					snmpSecStream.Close ();
				}
				else
				{
					throw new SnmpV3Exception ("DecodeMessage: Invalid Security Parameters recieved: Security Parameter's ASN Type is not of octate string " +
						byteToString (message, messageLen), SNMPV3ERROR.Snmp_ParseError);
				}
				SnmpUser oUser = inputV3Obj.V3User;
				SnmpType scopePduType = (SnmpType) contents [3].type.ToByte ();
				// Decrypts only when the reply's privacy flag is set and the scoped PDU came as an
				// octet string; otherwise it is parsed as plain. The key is localized with the
				// reply's engine ID but the protocol comes from the sending user.
				if (m_MessageHeaderObj.PrivacyFlag && scopePduType == SnmpType.OctetString)
				{
					byte [] tmpscopedPdu = contents [3].GetBytes;
					byte [] encResult;
					// CBS_DEC selects DES, AES128 selects 128-bit AES, and any other protocol
					// falls through to 256-bit AES; the AES calls take the reply's boot counters,
					// which the security part now holds.
					if(oUser.PrivacyProtocol==PrivacyProtocolType.CBS_DEC)
					{
						encResult = AuthenticationModule.PerformDesDecryption (oUser.GetPrivacyLocalizedKey (m_MsgSecurityObj.AuthoritativeEngineId,oUser.PrivacyProtocol),
							m_MsgSecurityObj.PrivacyParameters,tmpscopedPdu);
					}
					else if(oUser.PrivacyProtocol==PrivacyProtocolType.AES128)
					{
						encResult=AuthenticationModule.PerformAESDecryption (oUser.GetPrivacyLocalizedKey (m_MsgSecurityObj.AuthoritativeEngineId,oUser.PrivacyProtocol),
							m_MsgSecurityObj.PrivacyParameters,tmpscopedPdu,128,this.SnmpEngineBoot,this.SnmpEngineBootTime);
					}
					else
					{
						encResult=AuthenticationModule.PerformAESDecryption (oUser.GetPrivacyLocalizedKey (m_MsgSecurityObj.AuthoritativeEngineId,oUser.PrivacyProtocol),
							m_MsgSecurityObj.PrivacyParameters,tmpscopedPdu,256,this.SnmpEngineBoot,this.SnmpEngineBootTime);
					}
					MemoryStream scopedPduStream = new MemoryStream (encResult, false);
					SnmpBER scopedPduASN = new SnmpBER (scopedPduStream);
					m_ScopedPDUObj = new scopedPDUData (scopedPduASN);
					// Element two of the scoped PDU sequence is the PDU itself, after the context
					// engine ID and context name.
					decodedPdu = ((X690.Universal[])scopedPduASN.Value)[2];
					scopedPduStream.Close ();
				}
				else 
				{
					m_ScopedPDUObj = new scopedPDUData (contents [3]);
					decodedPdu = ((X690.Universal[])contents[3].Value)[2];
				}
				// Reports of unknown user, wrong digest or security level come without auth (RFC 3414 3.2)
				if (!m_MessageHeaderObj.AuthFlag && inputV3Obj.m_MessageHeaderObj.AuthFlag &&
					(decodedPdu == null || decodedPdu.type.ToByte () != (byte) SnmpType.ReportPDU))
				{
					throw new SnmpV3Exception ("DecodeMessage: Incoming message is not authenticated while out going message was authenticated", SNMPV3ERROR.USM_AuthenticationFailure);
				}
				if (m_MessageHeaderObj.AuthFlag)
				{
					// Message IDs are compared only for authenticated replies.
					if (m_MessageHeaderObj.MessageID != inputV3Obj.m_MessageHeaderObj.MessageID)
					{
						throw new SnmpV3Exception ("DecodeMessage: Message Id of incoming message doesn't match with out going message.. so droping the packet", SNMPV3ERROR.Snmp_ParseError);
					}
					// A received digest of any length other than twelve is rejected before the
					// buffer is touched.
					byte [] empty = new byte [12];
					if (m_MsgSecurityObj.AuthenticationParameters == null || m_MsgSecurityObj.AuthenticationParameters.Length != empty.Length)
					{
						throw new SnmpV3Exception ("Authentication parameters of recieved message have invalid length", SNMPV3ERROR.USM_AuthenticationFailure);
					}
					// Overwrites the received digest in the caller's buffer with zeros at the
					// computed offset, recreating the bytes the sender hashed; the caller's array
					// stays modified afterwards.
					empty.CopyTo (message, (long) totalDecodedBytes);
					byte [] authParams = null;
					
					
					
					// The digest is recomputed over the first messageLen bytes; for any other
					// protocol authParams stays null and the comparison below is skipped.
					if (oUser.AuthProtocol == AuthProtocolType.MD5)
					{
						byte[] authKey = oUser.GetAuthenticationLocalizedKey(m_MsgSecurityObj.AuthoritativeEngineId);
						authParams = AuthenticationModule.AuthenticateMessageUsingMD5(authKey,
							message, messageLen);
					}
					else if (oUser.AuthProtocol == AuthProtocolType.SHA)
					{
						byte[] authKey=oUser.GetAuthenticationLocalizedKey(m_MsgSecurityObj.AuthoritativeEngineId);
						authParams = AuthenticationModule.AuthenticateMessageUsingSHA (authKey,
							message, messageLen);
					}
					if (authParams != null)
					{
						// A computed digest shorter than twelve bytes fails; otherwise only its
						// first twelve bytes are compared, one by one, with the received ones.
						if (authParams.Length < m_MsgSecurityObj.AuthenticationParameters.Length)
						{
							throw new SnmpV3Exception ("Computed MD5 Hash of recieved message doesn't matches with computed Hash", SNMPV3ERROR.USM_AuthenticationFailure);
						}
						for (int index = 0;index < authParams.Length && index < m_MsgSecurityObj.AuthenticationParameters.Length;index ++)
						{
							if (m_MsgSecurityObj.AuthenticationParameters [index] != authParams [index])
							{
								throw new SnmpV3Exception ("Computed MD5 Hash of recieved message doesn't matches with computed Hash", SNMPV3ERROR.USM_AuthenticationFailure);
							}
						}
					}

					if (!IsThisEngineDiscovery)
					{
						// A reply whose boot count is Int32.MaxValue or lower than the request's
						// is rejected as outside the time window.
						if ((m_MsgSecurityObj.SnmpEngineBoot == Int32.MaxValue) || (m_MsgSecurityObj.SnmpEngineBoot < inputV3Obj.m_MsgSecurityObj.SnmpEngineBoot))
						{
							throw new SnmpV3Exception ("Potential replay Attack.Incoming mesage is not within 150 second time limit", SNMPV3ERROR.USM_notInTimeWindow);
						}
						// With equal boot counts, fails only when the request's time exceeds the
						// reply's by more than 150. Example: request time 1000 with reply 840
						// differs by 160 and throws; reply 900 passes, as does any reply time
						// ahead of the request.
						if (((m_MsgSecurityObj.SnmpEngineBoot == inputV3Obj.m_MsgSecurityObj.SnmpEngineBoot) && (inputV3Obj.m_MsgSecurityObj.SnmpEngineBootTime-m_MsgSecurityObj.SnmpEngineBootTime>150)))
						{
							throw new SnmpV3Exception ("Potential replay Attach.Incoming mesage is not within 150 second time limit", SNMPV3ERROR.USM_notInTimeWindow);
						}
						// Compares the user name decoded from the reply's security parameters with
						// the sending user's name.
						if (m_MsgSecurityObj.UserObject.UserName != inputV3Obj.V3User.UserName)
						{
							throw new SnmpV3Exception ("User Name of recieving packet doesn't match with send userName", SNMPV3ERROR.USM_UnSupportedSecurityName);
						}
					}
				}
			}
			else
			{
				throw new SnmpV3Exception ("DecodeMessage: InValid ASN Sequence in the message: "+byteToString (message, messageLen), SNMPV3ERROR.Snmp_ParseError);
			}
			// Reached only when no exception was thrown; decodedPdu may still be null if the
			// scoped PDU held no third element value.
			msgStream.Close ();
			return decodedPdu;
		}
	}
}
