using System;
using System.Globalization;
namespace Obrefen.CWW.DiscoveryDb.Services {
	/// <summary>
	/// Service implementation of <see cref="PortScanSettings"/>.
	/// </summary>
	[System.CLSCompliant(true)]
	public class PortScanSettingsService : Obrefen.CWW.DiscoveryDb.Services.PortScanSettingsServiceBase {
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="PortScanSettingsService"/> instance.
		/// </summary>
		public PortScanSettingsService() { }
		#endregion

		/// <summary>
		/// The caller owns the returned reader and must close it.
		/// </summary>
		public System.Data.IDataReader GetPortScanSettings(Int32 methodPk) {
			string s = @"SELECT pss_Start, pss_End FROM PortScanSettings
                            WHERE pss_MethodPk =" + methodPk;
			return ConnectionScope.Current.DataProvider.ExecuteReader(System.Data.CommandType.Text, s);
		}

		public void Delete(Int32 methodPk ) {
			string s = "DELETE FROM PortScanSettings WHERE pss_MethodPk =" + methodPk;
			ConnectionScope.Current.DataProvider.ExecuteNonQuery(System.Data.CommandType.Text, s);
		}

		/// <summary>
		/// Each key is a range start and its value the range end; a null or empty end is stored as
		/// 0. The old ranges are deleted first, so a failure partway through leaves only the ranges
		/// inserted so far.
		/// </summary>
		public void SetPortNumbers(Int32 methodPk, System.Collections.Specialized.NameValueCollection portRanges) {
			//Clean the current portranges
			this.Delete(methodPk);

			//Insert the new ones
			string insertStatement = @"  INSERT INTO PortScanSettings
                                (
                                    pss_MethodPk,
                                    pss_Start,
                                    pss_End
                                )
                                VALUES
                               (" + methodPk + ", {0}, {1} )";

			Obrefen.CWW.DiscoveryDb.Data.Bases.NetTiersProvider provider = ConnectionScope.Current.DataProvider;

			for (int i = 0; i < portRanges.Count; i++) {
				// GetKey reads the start; ToSqlNumber throws on a null or non-numeric key.
				string statement = insertStatement.Replace("{0}", ToSqlNumber(portRanges.GetKey(i)));
				if (portRanges[i] == null || string.Empty == portRanges[i]) {
					statement = statement.Replace("{1}", "0");
				}
				else {
					statement = statement.Replace("{1}", ToSqlNumber(portRanges[i]));
				}
				provider.ExecuteNonQuery(System.Data.CommandType.Text, statement);
			}
		}

		private static string ToSqlNumber(string value) {
			// Parses with the invariant culture and writes the value back out, so only a plain
			// integer reaches the SQL text; any other input throws FormatException before a
			// statement is built.
			return int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}
	}
}
