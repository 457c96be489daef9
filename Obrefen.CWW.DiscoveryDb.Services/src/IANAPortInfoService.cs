using System;
using ExceptionManagerWrapper = Obrefen.CWW.SolvaNex.ExceptionManagerWrapper;
using System.Collections.Specialized;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	[CLSCompliant(true)]
	public class IANAPortInfoService : IANAPortInfoServiceBase
	{
		/// <summary>
		/// Static, so one cached list is shared by all instances.
		/// </summary>
		private static TList<IANAPortInfo> portInfoList;

		/// <summary>
		/// Gets the port description based upon the input port number.
		/// </summary>
		public int GetIANAPortDescription(int portNumber, ref string portDescription)
		{
			// Returns 0 on success and 9999 when a provider or argument error is caught.
			// portDescription keeps its incoming value when no row matches or the column is null.
			int result = 0;

			try
			{
				NetTiersProvider dataRepository = ConnectionScope.Current.DataProvider;
				StringBuilder sqlQuery = new StringBuilder("Select * from IANAPortInfo where portNumber = ", 64);
				sqlQuery.Append(portNumber.ToString());

				try
				{
					IDataReader reader = dataRepository.ExecuteReader(CommandType.Text, sqlQuery.ToString());
					// The ordinal is looked up before Read, so a missing column throws even when
					// no row matches.
					int portDescriptionIndex = reader.GetOrdinal("portDescription");
					if (reader.Read())
					{
						if (!reader.IsDBNull(portDescriptionIndex))
						{
							portDescription = reader.GetString(portDescriptionIndex);
						}
					}

					reader.Close();
				}
				catch (ExternalException ex)
				{
					result = 9999;
					Logger(ex);
				}
			}
			catch (ArgumentException ex)
			{
				Logger(ex);
				result = 9999;
			}

			return result;
		}

		#region Logger

		/// <summary>
		/// A method to log the exception.
		/// </summary>
		/// <param name="ex">The exception.</param>
		public void Logger(Exception ex)
		{
			// Passing true captures file and line details where available. The trace starts inside
			// Logger itself.
			System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(true);
			System.Collections.Specialized.NameValueCollection extraInfo = new System.Collections.Specialized.NameValueCollection();
			extraInfo.Add("caller stack:", stackTrace.ToString());
			ExceptionManagerWrapper.Publish(ex, extraInfo);
		}
		#endregion Logger

		#region Properties
		/// <summary>
		/// Gets a list of the PortInfoList objects.
		/// </summary>
		public TList<IANAPortInfo> PortInfoList
		{
			get
			{
				// Loaded through GetAll on first access, then the same list is returned to every
				// instance, even when it is empty.
				if (portInfoList == null)
					portInfoList = GetAll();

				return portInfoList;
			}
		}
		#endregion
	}
}
