using System;
using System.Security.Principal;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core.Security;

namespace Obrefen.Installer.Platform.Core.Security
{
	public class SID : LoggingClass
	{
		/// <summary>
		/// When Domain is null or empty, User is resolved alone and may already carry a DOMAIN\name
		/// form. On failure this returns the string "NOSID", not null, so callers must test for
		/// that value.
		/// </summary>
		public static string GetSID(string Domain, string User)
		{
            logger.Output("[GetSID]", 3);
			logger.Output("Domain: " + Domain, 3);
			logger.Output("User: " + User, 3);

			string retVal = "NOSID";
			try
			{
				NTAccount acct = (string.IsNullOrEmpty(Domain)) ? new NTAccount(User) : new NTAccount(Domain, User);
				SecurityIdentifier systemId = (SecurityIdentifier)acct.Translate(typeof(SecurityIdentifier));
				retVal = systemId.Value;
				logger.Output("Successfully processed user", 3);
			}
			catch(Exception x)
			{
				logger.OutputError("[GetSID]exception: " + x.Message, 3);
			}

			logger.Output("SID: " + retVal, 3);
			return retVal;
		}

        public static string GetSID(string User)
		{
            logger.Output("[GetSID-User Only]", 3);		
            return GetSID(string.Empty, User);
		}

		/// <summary>
		/// Unlike GetSID, failure here returns null rather than a marker value.
		/// </summary>
		public static byte[] GetSIDArray(string Domain, string User)
		{
            logger.Output("[GetSIDArray]", 3);
			logger.Output("Domain: " + Domain, 3);
			logger.Output("User: " + User, 3);

			byte[] retSID = null;
			try
			{
                NTAccount acct = (string.IsNullOrEmpty(Domain)) ? new NTAccount(User) : new NTAccount(Domain, User);
				SecurityIdentifier systemId = (SecurityIdentifier)acct.Translate(typeof(SecurityIdentifier));
				// Sized from BinaryLength because SIDs vary in length with their number of
				// subauthorities.
				retSID  = new byte[systemId.BinaryLength];
				systemId.GetBinaryForm(retSID,0);
				logger.Output("Successfully processed user SID to byte array", 3);
			}
			catch(Exception x)
			{
				logger.OutputError("[GetSIDArray]exception: " + x.Message, 3);
			}
			
			return retSID;
		}

        public static byte[] GetSIDArray(string User)
		{
            logger.Output("[GetSIDArray-UserOnly]", 3);
            return GetSIDArray(string.Empty, User);
		}
		
	}
}
