/*
 * Decides whether a file carries an Authenticode signature from a certificate whose subject names
 * Obrefen Corporation and whose chain builds with online revocation checking. It can optionally
 * retry against cached revocation data. Every failure path, including exceptions, logs the reason
 * and returns false rather than throwing.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
	public class ObrefenValidation : LoggingClass
	{
		/// <summary>
		/// tryOffline allows one retry with cached revocation data when the online build fails for
		/// reasons other than revocation.
		/// </summary>
		public static bool ValidateFile(string pathToFile, bool tryOffline = false)
		{
			logger.Output("[ValidateFile] Start: " + pathToFile, null, 3);

			bool result = false;
			try
			{
				if (File.Exists(pathToFile))
				{
					// An unsigned file makes this throw, so that case ends in the catch below with
					// false.
					X509Certificate x509Certificate = X509Certificate.CreateFromSignedFile(pathToFile);
					X509Certificate2 x509Certificate2 = new X509Certificate2(x509Certificate);
					// Lowercasing makes the match case-insensitive, and any subject containing the
					// phrase passes.
					if (x509Certificate2.Subject.ToLower().Contains("obrefen corporation"))
					{
						var chain = new X509Chain();
						// Revocation is checked for every certificate in the chain except the
						// root, by querying online sources.
						chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
						chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
						if (chain.Build(x509Certificate2))
						{
							logger.Output("Cert verified.", null, 3);
							return true;
						}

						bool _revoked = false;
						// Check the status
						for (int i = 0; i < chain.ChainStatus.Length; i++)
						{
							logger.OutputError(chain.ChainStatus[i].Status + " -> " + chain.ChainStatus[i].StatusInformation, null, 3);
							if (chain.ChainStatus[i].Status == X509ChainStatusFlags.Revoked)
							{
								_revoked = true;
							}
						}
						
						logger.OutputError("Cert not verified", null, 3);
						
						// A certificate reported as revoked is never retried. Other failures, such
						// as an unknown revocation status, get the chain rebuilt from locally
						// cached revocation data.
						if (!_revoked & tryOffline)
						{
							logger.Output("Try offline revocation", null, 3);
							chain.ChainPolicy.RevocationMode = X509RevocationMode.Offline;

							if (chain.Build(x509Certificate2))
							{
								logger.Output("Cert verified.", null, 3);
								return true;
							}

							// Check the status
							for (int i = 0; i < chain.ChainStatus.Length; i++)
							{
								logger.OutputError(chain.ChainStatus[i].Status + " -> " + chain.ChainStatus[i].StatusInformation, null, 3);
							}
							logger.OutputError("Cert not verified", null, 3);
						}
					}
					else
					{
						logger.OutputError("Cert is not a Obrefen cert", null, 3);
					}

					logger.OutputError("Cannot verify integrity of file, exit with false", null, 3);
				}
				else
				{
					logger.OutputError("File does not exist to validate", null, 3);
					return false;
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[ValidateFile]: " + ex.Message, null, 3);
				result = false;
			}
			return result;
		}
	}
}
