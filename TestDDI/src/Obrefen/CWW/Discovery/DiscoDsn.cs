using System;
using System.Diagnostics;
using System.Collections.Specialized;
using Obrefen.CWW;
using Obrefen.CWW.XrxDiscoveryConst;
using Microsoft.Win32;
using System.Security;
using System.IO;

namespace Obrefen.CWW.Discovery
{
	/// <summary>
	/// Summary description for DiscoDsn.
	/// </summary>
	internal class DiscoDsn
	{
        /// <summary>
        /// An empty string means not yet loaded. A failed or empty read is therefore retried on the
        /// next call rather than cached.
        /// </summary>
        private static string m_discoDsn = string.Empty;

		public static string GetDiscoDsn() 
		{
			try 
			{
				if (m_discoDsn.Length == 0) 
				{
					string dsn = RegistryAccess.GetStringFromRegistry (Const.REGKEY_BASE, Const.REGVAL_CWW_DSN, string.Empty);
					// The value is treated as encrypted only when this is exactly 1. Any other
					// value, or a missing value, uses the stored text as is.
					int isEncrEnabled = RegistryAccess.GetIntFromRegistry(Const.REGKEY_BASE, Const.ENCRYPTION_ENABLED, 0);
					if (1 == isEncrEnabled)
					{
						m_discoDsn = Crypt.decryptString(dsn);
					}
					else
					{
						m_discoDsn = dsn;
					}

					// Only one trailing backslash is removed, so "a\\\\" becomes "a\\".
					if (m_discoDsn.EndsWith("\\")) 
					{
						m_discoDsn = m_discoDsn.Substring(0, m_discoDsn.Length - 1);
					}
				}
			} 
			catch (ArgumentException e)
			{
				// Each handler logs the caller's stack and swallows the error. The method then
				// returns whatever m_discoDsn held, possibly empty, instead of throwing.
				StackTrace stackTrace = new StackTrace(true);
				NameValueCollection extraInfo = new NameValueCollection();
				extraInfo.Add("caller stack:", stackTrace.ToString());
                ExceptionManagerWrapper.Publish(e, extraInfo);
			}
			catch (SecurityException e)
			{
				StackTrace stackTrace = new StackTrace(true);
				NameValueCollection extraInfo = new NameValueCollection();
				extraInfo.Add("caller stack:", stackTrace.ToString());
                ExceptionManagerWrapper.Publish(e, extraInfo);
			}
			catch (ObjectDisposedException e) 
			{
				StackTrace stackTrace = new StackTrace(true);
				NameValueCollection extraInfo = new NameValueCollection();
				extraInfo.Add("caller stack:", stackTrace.ToString());
                ExceptionManagerWrapper.Publish(e, extraInfo);
			} 
			catch (UnauthorizedAccessException e) 
			{
				StackTrace stackTrace = new StackTrace(true);
				NameValueCollection extraInfo = new NameValueCollection();
				extraInfo.Add("caller stack:", stackTrace.ToString());
                ExceptionManagerWrapper.Publish(e, extraInfo);
			} 
			catch (OverflowException e) 
			{
				StackTrace stackTrace = new StackTrace(true);
				NameValueCollection extraInfo = new NameValueCollection();
				extraInfo.Add("caller stack:", stackTrace.ToString());
                ExceptionManagerWrapper.Publish(e, extraInfo);
			} 
			catch (IOException e) 
			{
				StackTrace stackTrace = new StackTrace(true);
				NameValueCollection extraInfo = new NameValueCollection();
				extraInfo.Add("caller stack:", stackTrace.ToString());
                ExceptionManagerWrapper.Publish(e, extraInfo);
			}
			// A successful non-empty value is cached for the life of the process, so registry
			// changes after that are not seen.
			return m_discoDsn;
		}
	}
}
