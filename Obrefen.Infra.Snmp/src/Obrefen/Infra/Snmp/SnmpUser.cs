using System;
using System.Security.Cryptography;
using Obrefen.Security.Cryptography;

using MimeZo.SecurityProvider;

namespace Obrefen.Infra.Snmp
{
	/// <summary>
	/// Summary description for SnmpV3User.
	/// </summary>
	public class SnmpUser
	{
		private string userName;
		private string securityName;
		private AuthProtocolType authProtoType;
		private byte [] authKey;
		private PrivacyProtocolType privProtocol;
		private byte[] privKey;
		private bool m_IsKeyGeneratedFromCW;

		/// <summary>
		/// Creates SnmpUser object and initializes it with default values
		/// </summary>
		public SnmpUser()
		{
			userName = String.Empty;
			securityName = String.Empty;
			authProtoType = AuthProtocolType.NoProtocol;
			authKey = new byte[0];
			privProtocol = PrivacyProtocolType.NoProtocol;
			privKey = new byte[0];
		}

		/// <summary>
		/// Crates SnmpUser and initializes with provided values. 
		/// By default, this sets preference to generate Auth and privacy keys
		/// from the passed in strings. Authprotocol and priacy protocol are initialized
		///  to NoProtocol
		/// </summary>
		/// <param name="uName">User Name in the new SnmpUser object</param>
		public SnmpUser( string uName)
		{
			userName = uName;
			securityName = userName;
			authProtoType = AuthProtocolType.NoProtocol;
			authKey = new byte [0];
			privProtocol = PrivacyProtocolType.NoProtocol;
			privKey =new byte [0];
		}

		/// <summary>
		/// Creates copy object. 
		/// </summary>
		/// <param name="srcUser">The copy from source object</param>
		public SnmpUser(SnmpUser srcUser)
		{
			if (srcUser != null)
			{
				if (srcUser.userName != null)
				{
					userName = srcUser.userName;
				}
				if (srcUser.securityName != null)
				{
					securityName = srcUser.securityName;
				}
				authProtoType = srcUser.authProtoType;
				if (srcUser.authKey != null)
				{
					authKey = new byte [srcUser.authKey.Length];
					Buffer.BlockCopy (srcUser.authKey, 0, authKey, 0, srcUser.authKey.Length);
				}
				privProtocol = srcUser.privProtocol;
				if (srcUser.privKey != null)
				{
					privKey = new byte [srcUser.privKey.Length];
					Buffer.BlockCopy (srcUser.privKey, 0, privKey, 0, srcUser.privKey.Length);
				}
				m_IsKeyGeneratedFromCW = srcUser.m_IsKeyGeneratedFromCW;
			}
		}
		
		private void CreateSnmpV3User(string uName,AuthProtocolType authProtocolType,
			byte [] authenKey,PrivacyProtocolType privProto, byte [] privacyKey)
		{
			userName = uName;
			authProtoType = authProtocolType;
			authKey = authenKey;
			privProtocol = privProto;
			privKey=privacyKey;
		}
		/// <summary>
		/// Create an user object that has only authentication protocol and no privacy.
		/// This constructor uses security keys for authentication and privacy passwords.
		/// This array should be 16 bytes for MD5 algorithm and 20 bytes for SHA algorithm
		/// </summary>
		/// <param name="uName">User Name</param>
		/// <param name="authProtocol">MD5 or SHA</param>
		/// <param name="authenKey">authentication security key that is 16 bytes MD5 and 20 bytes SHA</param>
		public SnmpUser (string uName, AuthProtocolType authProtocolType, byte [] authenKey)
		{
			// make sure we got valid input
			if ((uName == null) || (uName == String.Empty) || (authenKey == null) ||
				(authenKey.Length == 0) )
			{
				throw new SnmpV3Exception("UserName or Authentication Key can't be null or empty", SNMPV3ERROR.Snmp_InternalError);
			}
			if (authProtocolType == AuthProtocolType.NoProtocol)
			{
				throw new SnmpV3Exception("Authentication Protocol can't be NoProtocol", SNMPV3ERROR.Snmp_InternalError);
			}
			CreateSnmpV3User(uName,authProtocolType, authenKey, PrivacyProtocolType.NoProtocol, new byte [0]);
			m_IsKeyGeneratedFromCW = false;
		}

		/// <summary>
		/// Create an user object that has authentication and privacy protocol types and no privacy.
		/// This constructor uses security keys for authentication and privacy passwords.
		/// This requires a 16 bytes authentication key for MD5 and 20 bytes
		/// Authentication key for SHA protocol. Privacy key is currently for 
		/// DES protocol and is 16 bytes.
		/// </summary>
		/// <param name="uName">User Name</param>
		/// <param name="authProtocol">MD5 or SHA</param>
		/// <param name="authenKey">authentication security key(16 bytes for MD5, 20 bytes for SHA</param>
		/// <param name="privProto">DES-Privacy</param>
		/// <param name="privacyKey">Privacy Security key that is 16 bytes</param>
		public SnmpUser (string uName, AuthProtocolType authProtocolType, byte[] authenKey,
			PrivacyProtocolType privProto, byte [] privacyKey)
		{
			// make sure we got valid input
			if ((uName == null) || (uName == String.Empty) || (authenKey == null) ||
				(authenKey.Length == 0) || (privacyKey == null) || (privacyKey.Length == 0))
			{
				throw new SnmpV3Exception("Any of UserName, AuthPassword or PrivacyPassword can't be null or empty", SNMPV3ERROR.Snmp_InternalError);
			}
			if (authProtocolType == AuthProtocolType.NoProtocol)
			{
				throw new SnmpV3Exception("Authentication Protocol can't be NoProtocol", SNMPV3ERROR.Snmp_InternalError);
			}
			if (privProto == PrivacyProtocolType.NoProtocol)
			{
				throw new SnmpV3Exception("Privacy Protocol can't be NoProtocol", SNMPV3ERROR.Snmp_InternalError);
			}
			CreateSnmpV3User (uName,authProtocolType, authenKey, privProto, privacyKey);
			m_IsKeyGeneratedFromCW = false;
		}

		/// <summary>
		/// Create an user object that has only authentication protocol and no privacy protocol
		/// This constructor takes password as argument.Using these passwords respective authentication
		/// keys are generated based on 16 byte MD5 or 20 byte SHA 
		/// </summary>
		/// <param name="uName">User Name</param>
		/// <param name="authProtocol">MD5 or SHA</param>
		/// <param name="authPassword">MD5 or SHA authentication password that will be used to generate security authentication key</param>
		public SnmpUser (string uName, AuthProtocolType authProtocolType, string authPassword)
		{
			// make sure we got valid input
			if ((uName == null) || (uName == String.Empty) || (authPassword == null) ||
				(authPassword == String.Empty) )
			{
				throw new SnmpV3Exception("UserName or User Password can't be null or empty", SNMPV3ERROR.Snmp_InternalError);
			}
			if (authProtocolType == AuthProtocolType.NoProtocol)
			{
				throw new SnmpV3Exception("Authentication Protocol can't be NoProtocol", SNMPV3ERROR.Snmp_InternalError);
			}
			authProtoType = authProtocolType;
			userName = uName;
			securityName = userName;
			authKey = System.Text.Encoding.UTF8.GetBytes (authPassword);
			privProtocol = PrivacyProtocolType.NoProtocol;
			privKey = new byte[0];
			m_IsKeyGeneratedFromCW = true;
		}

		/// <summary>
		/// Create an user object that has authentication and privacy protocol types and no privacy.
		/// This constructor uses passwords to generate authentication keys and privacy keys respectively.
		/// This requires a MD5 authentication Password for MD5 and SHA
		/// Authentication password for SHA protocol based on the protocol 16, 20 byte authentication key 
		/// will be generated. Privacy key is currently for 
		/// DES protocol and 16 byte Privacy password is used to generate privacy security key.
		/// </summary>
		/// <param name="uName">User Name</param>
		/// <param name="authProtocol">MD5 or SHA</param>
		/// <param name="authPassword">MD5 or SHA authentication password</param>
		/// <param name="privProto">DES-Privacy</param>
		/// <param name="privPassword">Privacy Security password</param>
		public SnmpUser (string uName, AuthProtocolType authProtocolType, string authPassword,
			PrivacyProtocolType privProto,  string privPassword)
		{
			// make sure we got valid input
			if ((uName == null) || (uName == String.Empty) || (authPassword == null) ||
				(authPassword == String.Empty) || (privPassword == null) || 
				(privPassword == String.Empty))
			{
				throw new SnmpV3Exception("Any of UserName, AuthPassword or PrivacyPassword can't be null or empty", SNMPV3ERROR.Snmp_InternalError);
			}
			if (authProtocolType == AuthProtocolType.NoProtocol)
			{
				throw new SnmpV3Exception("Authentication Protocol can't be NoProtocol", SNMPV3ERROR.Snmp_InternalError);
			}
			if (privProto == PrivacyProtocolType.NoProtocol)
			{
				throw new SnmpV3Exception("Privacy Protocol can't be NoProtocol", SNMPV3ERROR.Snmp_InternalError);
			}
			authProtoType = authProtocolType;
			privProtocol = privProto;
			userName = uName;
			securityName = userName;
			authKey = System.Text.Encoding.UTF8.GetBytes (authPassword);
			privKey = System.Text.Encoding.UTF8.GetBytes (privPassword);
			m_IsKeyGeneratedFromCW = true;
		}

		/// <summary>
		/// Authentication protocol Type
		/// </summary>
		public AuthProtocolType AuthProtocol
		{
			get
			{
				return authProtoType;
			}
		}

		/// <summary>
		/// Privacy Protocol Type
		/// </summary>
		public PrivacyProtocolType PrivacyProtocol
		{
			get
			{
				return privProtocol;
			}
		}

		/// <summary>
		/// Repeat the contents of password to fill 1 MB of data
		/// </summary>
		/// <param name="password"></param>
		/// <returns></returns>
		private byte [] MessUpPassword (byte [] password)
		{
			byte [] retData = new byte[1048576];
			int overFlowIndex = 0;
			while (overFlowIndex < 1048576)
			{
				int passwordIndex = 0;
				while (passwordIndex < password.Length)
				{
					if (overFlowIndex == 1048576)
					{
						break;
					}
					retData [overFlowIndex ++] = password [passwordIndex ++];
				}
			}
			return retData;
		}

		/// <summary>
		/// This method takes command center password as unlocalized password and
		/// uses message digest algorithms to generate localized passwords.
		/// </summary>
		/// <param name="authoritativeEngineId"></param>
		/// <returns>localized password</returns>
		public byte [] GetAuthenticationLocalizedKey (byte [] authoritativeEngineId)
		{
			if (!m_IsKeyGeneratedFromCW)
			{
				return authKey;
			}
			byte [] authKeyArr = null;
			HashAlgorithm authigestor = null;
			try 
			{
				authigestor=CreateAuthDigestor();
				authKeyArr = authigestor.ComputeHash (MessUpPassword (authKey));
				byte [] firstArr = new byte [(2 * authKeyArr.Length) + authoritativeEngineId.Length];
				Buffer.BlockCopy (authKeyArr, 0, firstArr, 0, authKeyArr.Length);
				Buffer.BlockCopy (authoritativeEngineId, 0, firstArr, authKeyArr.Length, authoritativeEngineId.Length);
				Buffer.BlockCopy (authKeyArr, 0, firstArr, authKeyArr.Length + authoritativeEngineId.Length, authKeyArr.Length);
				authKeyArr = authigestor.ComputeHash (firstArr);
			}
			finally
			{
				authigestor.Clear ();	
			}
			if (authProtoType == AuthProtocolType.MD5 && authKeyArr.Length != 16)
			{
				throw new SnmpV3Exception ("AuthenticationModule.GenerateKeyFromUserPassword() didn't returned 16 byte " +
					" Authentication KeyReturned Key Length is:" + authKeyArr.Length.ToString(),
					SNMPV3ERROR.Snmp_InternalError);
			}
			else if (authProtoType == AuthProtocolType.SHA && authKeyArr.Length != 20)
			{
				throw new SnmpV3Exception ("AuthenticationModule.GenerateKeyFromUserPassword() didn't returned 20 byte " +
					" Authentication KeyReturned Key Length is:" + authKeyArr.Length.ToString(),
					SNMPV3ERROR.Snmp_InternalError);
			}
			else if (authProtoType == AuthProtocolType.SHA256 && authKeyArr.Length != 32)
			{
				throw new SnmpV3Exception ("AuthenticationModule.GenerateKeyFromUserPassword() didn't returned 32 byte " +
					" Authentication KeyReturned Key Length is:" + authKeyArr.Length.ToString(),
					SNMPV3ERROR.Snmp_InternalError);
			}
			return authKeyArr;
		}

		/// <summary>
		/// This method takes command center password as unlocalized password and
		/// uses message digest algorithms to generate localized passwords.
		/// </summary>
		/// <param name="authoritativeEngineId"></param>
		/// <returns>localized password</returns>
		public byte [] GetPrivacyLocalizedKey (byte [] authoritativeEngineId,PrivacyProtocolType privProto)
		{
			if (!m_IsKeyGeneratedFromCW)
			{
				return privKey;
			}
			byte [] privKeyArr = null;
			byte [] localizedKey = null;
			HashAlgorithm authDigestor = null;
			try 
			{
				authDigestor=CreateAuthDigestor();
				privKeyArr = authDigestor.ComputeHash (MessUpPassword (privKey));
				byte [] firstArr = new byte [(2 * privKeyArr.Length) + authoritativeEngineId.Length];
				Buffer.BlockCopy (privKeyArr, 0, firstArr, 0, privKeyArr.Length);
				Buffer.BlockCopy (authoritativeEngineId, 0, firstArr, privKeyArr.Length, authoritativeEngineId.Length);
				Buffer.BlockCopy (privKeyArr, 0, firstArr, privKeyArr.Length + authoritativeEngineId.Length, privKeyArr.Length);
				localizedKey = authDigestor.ComputeHash (firstArr);
			}
			finally
			{
				authDigestor.Clear ();
			}

			if (privProto == PrivacyProtocolType.AES256 && (localizedKey.Length<32))
			{
				localizedKey=LengthenKey(localizedKey,32,authoritativeEngineId,privProto);
			}
			if (authProtoType == AuthProtocolType.MD5 && privKeyArr.Length != 16)
			{
				throw new SnmpV3Exception ("AuthenticationModule.GenerateKeyFromUserPassword() didn't returned 16 byte " +
					" Privacy KeyReturned Key Length is:" + privKeyArr.Length.ToString(),
					SNMPV3ERROR.Snmp_InternalError);
			}
			else if (authProtoType == AuthProtocolType.SHA && privKeyArr.Length != 20)
			{
				throw new SnmpV3Exception ("AuthenticationModule.GenerateKeyFromUserPassword() didn't returned 20 byte " +
					" Privacy KeyReturned Key Length is:" + privKeyArr.Length.ToString(),
					SNMPV3ERROR.Snmp_InternalError);
			}
			else if (authProtoType == AuthProtocolType.SHA256 && privKeyArr.Length != 32)
			{
				throw new SnmpV3Exception ("AuthenticationModule.GenerateKeyFromUserPassword() didn't returned 32 byte " +
					" Privacy KeyReturned Key Length is:" + privKeyArr.Length.ToString(),
					SNMPV3ERROR.Snmp_InternalError);
			}
			return localizedKey;
		}
		/// <summary>
		/// Creates the digest algorithm of the user's authentication protocol: MD5, SHA-1, or
		/// SHA-256 for any other protocol.
		/// </summary>
		private HashAlgorithm CreateAuthDigestor ()
		{
			if (authProtoType == AuthProtocolType.MD5)
			{
				return new CryptoCommon().GetMD5CryptoServiceProvider();
			}
			else if (authProtoType == AuthProtocolType.SHA)
			{
				return new CryptoCommon().GetSHA1CryptoServiceProvider();
			}
			else
			{
				return new SHA256CryptoServiceProvider();
			}
		}
		/// <summary>
		/// Method that extends the key length
		/// To match the privacy protocol
		/// Refer RFC3414 for more details
		/// </summary>
		/// <param name="shortKey"></param>
		/// <param name="requiredKeyLength"></param>
		/// <param name="authoritativeEngineId"></param>
		/// <param name="privProto"></param>
		/// <returns></returns>
		private byte [] LengthenKey (byte [] shortKey, int requiredKeyLength, byte [] authoritativeEngineId,PrivacyProtocolType privProto)
		{
			byte [] retBytes=new byte [requiredKeyLength];
			byte [] tempShortKey=new byte [shortKey.Length];
			Array.Copy (shortKey, tempShortKey, shortKey.Length);

			int nextIndex=(shortKey.Length>requiredKeyLength?requiredKeyLength:shortKey.Length);
			Array.Copy (shortKey, retBytes, nextIndex);

			while (nextIndex<requiredKeyLength)
			{
				HashAlgorithm keyDigestor=CreateAuthDigestor();
				byte [] tempKey=keyDigestor.ComputeHash(tempShortKey);
				keyDigestor.Clear ();
				if (tempKey == null)
				{
					return null;
				}
				if (tempKey.Length<=(requiredKeyLength-nextIndex))
				{
					Array.Copy (tempKey,0, retBytes, nextIndex, tempKey.Length);
					nextIndex+=tempKey.Length;
				}
				else
				{
					Array.Copy (tempKey,0,retBytes,nextIndex,(requiredKeyLength-nextIndex));
					nextIndex+=(requiredKeyLength-nextIndex);
				}
				tempShortKey=new byte [tempKey.Length];
				Array.Copy (tempKey, tempShortKey, tempKey.Length);
			}
			return retBytes;
		}
		#region Properties
		public string UserName
		{
			get
			{
				return userName;
			}
		}
		#endregion Properties
	}
}
