using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
	/// <summary>
	/// Conversion and file helpers used across the installer. Most of them log their inputs and
	/// swallow exceptions, returning a default value instead.
	/// </summary>
	public class Helpers : LoggingClass
	{
		/// <summary>
		/// Packs up to three dot-separated parts into one number: major times 0x1000000, minor
		/// times 0x10000, plus build. For example, "1.2.3" gives 16777216 + 131072 + 3 = 16908291.
		/// Parts after the third are ignored. A non-numeric part throws, because nothing here
		/// catches it.
		/// </summary>
		public static long VersionToLong(string PVVersion)
		{
			logger.Output("PVVersion: " + PVVersion);
			string[] tempArray = PVVersion.Split(new char[] { '.' });
			long tVecVerInternal = 0;

			if (tempArray.Length >= 1)
			{
				tVecVerInternal += Convert.ToInt64(tempArray[0]) * 0x10000 * 16 * 16;
			}

			logger.Output("tVecVer: " + tVecVerInternal);

			if (tempArray.Length >= 2)
			{
				tVecVerInternal += Convert.ToInt64(tempArray[1]) * 0x10000;
			}

			logger.Output("tVecVer: " + tVecVerInternal);

			if (tempArray.Length >= 3)
			{
				tVecVerInternal += Convert.ToInt64(tempArray[2]);
			}

			logger.Output("tVecVer:" + tVecVerInternal);

			return tVecVerInternal;
		}

		/// <summary>
		/// Expects 32 hex digits with no dashes and returns the braced, dashed form {8-4-4-4-12}.
		/// </summary>
		public static string UnStripGUID(string guid)
		{
			guid = "{" + guid + "}";

			char[] myCharArray = guid.ToCharArray();

			string finalString = "";

			for (int i = 0; i < myCharArray.Length; i++)
			{
				switch (i)
				{
					// These indexes count the leading brace, so index 9 is the first character
					// after the first 8 digits.
					case 9:
					case 13:
					case 17:
					case 21:
						finalString += "-" + myCharArray[i];
						break;
					default:
						finalString += myCharArray[i];
						break;
				}
			}

			return finalString;
		}

		/// <summary>
		/// Strips dashes and braces, then reverses the first 8 characters and each of the next two
		/// groups of 4. Every following pair of characters is swapped. The input needs at least 32
		/// hex digits, or indexing throws.
		/// </summary>
		public static string GUIDtoGUID(string pvGUID)
		{
			System.Text.StringBuilder output = new System.Text.StringBuilder("01234567890123456789012345678901");

			pvGUID = pvGUID.Replace("-", "").Replace("{", "").Replace("}", "");

			output[0] = pvGUID[7];
			output[1] = pvGUID[6];
			output[2] = pvGUID[5];
			output[3] = pvGUID[4];
			output[4] = pvGUID[3];
			output[5] = pvGUID[2];
			output[6] = pvGUID[1];
			output[7] = pvGUID[0];

			output[8] = pvGUID[11];
			output[9] = pvGUID[10];
			output[10] = pvGUID[9];
			output[11] = pvGUID[8];

			output[12] = pvGUID[15];
			output[13] = pvGUID[14];
			output[14] = pvGUID[13];
			output[15] = pvGUID[12];

			output[16] = pvGUID[17];
			output[17] = pvGUID[16];

			output[18] = pvGUID[19];
			output[19] = pvGUID[18];

			output[20] = pvGUID[21];
			output[21] = pvGUID[20];

			output[22] = pvGUID[23];
			output[23] = pvGUID[22];

			output[24] = pvGUID[25];
			output[25] = pvGUID[24];
			output[26] = pvGUID[27];
			output[27] = pvGUID[26];
			output[28] = pvGUID[29];
			output[29] = pvGUID[28];
			output[30] = pvGUID[31];
			output[31] = pvGUID[30];

			return output.ToString();
		}

		/// <summary>
		/// GetHexArray
		/// </summary>
		/// <param name="hexHash">array of ojbects</param>
		/// <returns>array of hex in bytes</returns>
		public static byte[] GetHexArray(object[] hexHash)
		{
			logger.Output("[GetHexArray]");

			// On a parse failure, the loop stops and the remaining entries stay 0. The partly
			// filled array is still returned.
			byte[] decHash = new byte[hexHash.Length];

			try
			{
				for (int i = 0; i < hexHash.Length; i++)
				{
					decHash[i] = byte.Parse(hexHash[i].ToString(), NumberStyles.HexNumber);
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[GetHexArray]exception: " + ex.Message);
			}

			return decHash;
		}

		public static object[] ConvertIntByteArrayToHexObjectArray(byte[] decIntArray)
		{
			logger.Output("[ConvertIntByteArrayToHexObjectArray]");

			logger.Output("decIntArray-length: " + decIntArray.Length);

			object[] hexHash = new object[decIntArray.Length];

			try
			{
				for (int i = 0; i < decIntArray.Length; i++)
				{
					// "X" gives uppercase hex without padding, so 10 becomes "A" rather than "0A".
					// GetHexArray reads either form back.
					hexHash[i] = decIntArray[i].ToString("X");
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[ConvertIntByteArrayToHexObjectArray]exception: " + ex.Message);
			}

			return hexHash;
		}

		public static bool RegExpMatch(string PVCompare, string PVRegExp)
		{
			logger.Output("[RegExpMatch]");

			logger.Output("PVCompare=" + PVCompare);
			logger.Output("PVRegExp=" + PVRegExp);

			try
			{
				Regex reg = new Regex(PVRegExp);

				return reg.IsMatch(PVCompare);
			}
			catch (Exception ex)
			{
				logger.OutputWarning("RegExpMatch[Exception]:" + ex.Message);

				return false;
			}
		}

		public static bool MakeReadOnlyWriteable(string file)
		{
			logger.Output("[MakeReadOnlyWriteable]");
			logger.Output("file=" + file);

			try
			{
				FileInfo info = new FileInfo(file);

				// When the file is read-only, every attribute is replaced with Normal, not just
				// the read-only flag. It returns true only when a change was made.
				if (info.Attributes.ToString().IndexOf("ReadOnly") >= 0)
				{
					info.Attributes = FileAttributes.Normal;
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				logger.OutputWarning("MakeReadOnlyWriteable[Exception]:" + ex.Message);

				return false;
			}
		}

		public static string ConvertBytesToStringRepresentation(ulong bytes)
		{
			if (bytes < 1024)
			{
				return bytes.ToString() + " " + UIManager.ApplicationUIStringResolver.Resolve("SDE_B");
			}
			else
			{
				// Each unit is rounded to one decimal before it is compared. For example, 1048064
				// bytes is 0.9995 MB, which rounds to 1.0, so it shows as "1 MB" rather than in
				// KB.
				double kb = Math.Round((((double)bytes) / 1024.0), 1);

				double mb = Math.Round((((double)bytes) / (1024.0 * 1024.0)), 1);

				if (mb < 1)
				{
					return kb.ToString() + " " + UIManager.ApplicationUIStringResolver.Resolve("SDE_KB");
				}
				else
				{
					double gb = Math.Round((((double)bytes) / (1024.0 * 1024.0 * 1024.0)), 1);

					if (gb < 1)
					{
						return mb.ToString() + " " + UIManager.ApplicationUIStringResolver.Resolve("SDE_MB");
					}
					else
					{
						return gb.ToString() + " " + UIManager.ApplicationUIStringResolver.Resolve("SDE_GB");
					}
				}
			}
		}

		/// <summary>
		/// True only when both arrays have the same length and the same contents. A null array, or
		/// a b1 shorter than b, throws inside the try and gives false.
		/// </summary>
		public static bool AreBytesEqual(byte[] b, byte[] b1)
		{
			logger.Output("[AreBytesEqual]");

			try
			{
				int finalIndex = 0;

				for (int i = 0; i < b.Length; ++i)
				{
					if (b[i] != b1[i])
					{
						break;
					}
					++finalIndex;
				}

				logger.Output("finalIndex length: " + finalIndex);

				if ((finalIndex == b.Length) && (finalIndex == b1.Length))
				{
					logger.Output("Byte arrays should be the same");
					return true;
				}
				else
				{
					logger.Output("Arrays are not equal");
				}
			}
			catch (Exception ex)
			{
				logger.OutputError("[AreBytesEqual]exception: " + ex.Message);
			}

			return false;
		}

		/// <summary>
		/// Sleeps in whole increments and always sleeps at least once. The total can go past
		/// WaitSeconds by up to one increment; for example, waiting 5 in steps of 2 sleeps 6
		/// seconds.
		/// </summary>
		public static void Wait(double WaitSeconds, int SleepIncrementSeconds)
		{
			logger.Output(String.Format("Launching {0} second wait: ", WaitSeconds.ToString()));

			logger.Output(String.Format("Sleeping for {0} seconds: ", SleepIncrementSeconds.ToString()));

			int SleepTime = 0;

			do
			{
				Thread.Sleep(SleepIncrementSeconds * 1000);

				SleepTime += SleepIncrementSeconds;
			}
			while (SleepTime < WaitSeconds);
		}
	}
}
