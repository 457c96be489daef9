/*
 * Deletes and inserts Applications rows for one computer by running SQL text through the data
 * provider of the current connection scope. DeleteApplicationsByComputer removes every row whose
 * ap_CompRowID matches, and SetApplications adds one row per index of its parallel collections.
 * Calling the delete before the inserts replaces a computer's application list instead of adding
 * to it. Each row is sent as its own statement.
 */
namespace Obrefen.CWW.DiscoveryDb.Services
{
	using System;
	using ExceptionManagerWrapper = Obrefen.CWW.SolvaNex.ExceptionManagerWrapper;
	using System.Data;
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Data.Bases;
	using Obrefen.CWW.DiscoveryDb.Entities;

	#region Using directives.
	
	using Obrefen.CWW.TalriraDiscoveryConst;
    using System.Collections.Specialized;

	#endregion

	/// <summary>
	/// Provides delete and insert operations for the Applications table.
	/// </summary>
	[CLSCompliant(true)]
	public class ApplicationsService : Obrefen.CWW.DiscoveryDb.Services.ApplicationsServiceBase
	{
        public ApplicationsService()
        {            
        }

		public void DeleteApplicationsByComputer(int compRowID)
		{
			NetTiersProvider provider = ConnectionScope.Current.DataProvider;		
			string sql = "Delete from Applications where ap_CompRowID =" + compRowID;
			provider.ExecuteNonQuery(System.Data.CommandType.Text, sql);
		}

		public void SetApplications(int compRowID, StringCollection names, 
            StringCollection versions, StringCollection urls, 
            DateTime[] times, int[] detections)
		{
			if (names.Count != versions.Count && versions.Count != urls.Count 
                && urls.Count != times.Length && times.Length != detections.Length) 
			{
				throw new Exception("invalid sizes of arrays/collections");
			}

			NetTiersProvider provider = ConnectionScope.Current.DataProvider;			

			// Placeholders are filled by position: {0} gets the computer id, {1} to {3} get the
			// encoded name, version and url, {4} gets a quoted timestamp and {5} gets the
			// detection code.
			string sqlTemplate = @"INSERT INTO Applications
                            (
                            ap_CompRowID,
                            ap_Name,
                            ap_Version,
                            ap_Url,
                            ap_TimeDetected,
                            ap_MethodOfDetection
                            )
                            VALUES
                            (
                            {0},
                            {1},
                            {2},
                            {3},
                            {4},
                            {5}
                            )";

			// The loop stops at the shortest input; with three names and two detections, only
			// indexes 0 and 1 are inserted and the third name is ignored.
			for (int i = 0; i < names.Count && i < versions.Count && i < urls.Count && i < times.Length && i < detections.Length; i++)
			{
				try
				{
					// The invariant culture keeps the timestamp's digits and separators the same
					// whatever culture the process uses.
					string sql = String.Format(sqlTemplate,
						compRowID.ToString(),
						SqlUtil.Encode(names[i]),
						SqlUtil.Encode(versions[i]),
						SqlUtil.Encode(urls[i]),
						"'" + times[i].ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff", System.Globalization.CultureInfo.InvariantCulture) + "'",
						detections[i].ToString());

					provider.ExecuteNonQuery(System.Data.CommandType.Text, sql);
				}
				catch (ArgumentException e)
				{
					// Only an ArgumentException is caught, so that row is skipped and the loop
					// goes on; any other exception leaves this method and the remaining rows are
					// not inserted.
					System.Diagnostics.StackTrace t = new System.Diagnostics.StackTrace(true);
					System.Collections.Specialized.NameValueCollection moreInfo = new System.Collections.Specialized.NameValueCollection();
					moreInfo.Add("caller stack:", t.ToString());
					moreInfo.Add(" compRowID=", compRowID.ToString());
					moreInfo.Add(" names[index]=", names[i]);
					moreInfo.Add(" urls[index]=", urls[i]);
					moreInfo.Add(" times[index]=", times[i].ToString());
					moreInfo.Add(" detections[index]=", detections[i].ToString());
					// The stack trace and the values at the failing index are published with the
					// exception, and it is not rethrown.
					ExceptionManagerWrapper.Publish(e, moreInfo);
				}
			}
		}
	}
}
