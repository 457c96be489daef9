using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Obrefen.EIP.JobModelSchema;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Asks a device's EIP job management web service for one job's details (the JobInfo of the
	/// EIP job model) and turns its job state and state reasons into a JobStatus.
	/// SchedEasyScanJobHandler uses it to learn whether a queued scan job has completed.
	/// </summary>
	public class JobStatusLookup
	{
		private const string JobManagementLocation = "webservices/office/job_management/1";
		private const string JobManagementNamespace = "http://www.obrefen.com/webservices/office/job_management/1";
		private const string JobModelNamespace = "http://schemas.obrefen.com/enterprise/eipjobmodel/1";

		private string m_printerIp;
		private string m_jobID;
		private Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem m_comm;

		public JobStatusLookup(string printerIp, string jobID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
		{
			m_printerIp = printerIp;
			m_jobID = jobID;
			m_comm = comm;
		}

		/// <summary>
		/// A device that does not answer, or answers without the job, gives UNKNOWN, so the
		/// caller keeps the job and asks again on its next run.
		/// </summary>
		public JobStatus GetJobStatus()
		{
			JobInfo info;
			try
			{
				info = GetJobDetails();
			}
			catch (WebException e)
			{
				ErrorLog.getInstance().logInfo("JobStatusLookup: " + m_printerIp + ": " + e.Message);
				return JobStatus.UNKNOWN;
			}
			catch (XmlException e)
			{
				ErrorLog.getInstance().logInfo("JobStatusLookup: " + m_printerIp + ": " + e.Message);
				return JobStatus.UNKNOWN;
			}
			catch (InvalidOperationException e)
			{
				ErrorLog.getInstance().logInfo("JobStatusLookup: " + m_printerIp + ": " + e.Message);
				return JobStatus.UNKNOWN;
			}
			if (info == null || info.JobState == null)
				return JobStatus.UNKNOWN;

			switch (Normalize(info.JobState))
			{
				case "completed":
					string reasons = info.JobStateReasons == null ? "" : Normalize(string.Join(" ", info.JobStateReasons));
					if (reasons.Contains("completedwitherrors"))
						return JobStatus.COMPLETED_WITH_ERRORS;
					if (reasons.Contains("completedwithwarnings"))
						return JobStatus.COMPLETED_WITH_WARNINGS;
					return JobStatus.COMPLETED;
				case "pending":
				case "pendingheld":
					return JobStatus.PENDING;
				case "processing":
				case "processingstopped":
					return JobStatus.PROCESSING;
				case "canceled":
				case "cancelled":
					return JobStatus.CANCELED;
				case "aborted":
					return JobStatus.ABORTED;
				default:
					return JobStatus.UNKNOWN;
			}
		}

		/// <summary>
		/// Posts a SOAP 1.2 GetJobDetails request to http://printerIp/webservices/... and reads the
		/// JobInfo element out of the answer; null when the answer holds none.
		/// </summary>
		private JobInfo GetJobDetails()
		{
			string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
				"<soap12:Envelope xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Body>" +
				"<GetJobDetailsRequest xmlns=\"" + JobManagementNamespace + "\"><JobId>" + System.Security.SecurityElement.Escape(m_jobID) + "</JobId></GetJobDetailsRequest>" +
				"</soap12:Body></soap12:Envelope>";
			byte[] body = Encoding.UTF8.GetBytes(envelope);

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + m_printerIp + "/" + JobManagementLocation);
			request.Method = "POST";
			request.ContentType = "application/soap+xml; charset=utf-8; action=\"" + JobManagementNamespace + "/GetJobDetails\"";
			request.ContentLength = body.Length;
			using (Stream s = request.GetRequestStream())
			{
				s.Write(body, 0, body.Length);
			}

			XmlDocument doc = new XmlDocument();
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			using (Stream s = response.GetResponseStream())
			{
				doc.Load(s);
			}
			if (m_comm != null)
			{
				m_comm.Address = m_printerIp;
				m_comm.IsCommunicated = true;
			}

			XmlNodeList nodes = doc.GetElementsByTagName("JobInfo", JobModelNamespace);
			if (nodes.Count == 0)
				return null;
			return (JobInfo)new XmlSerializer(typeof(JobInfo)).Deserialize(new XmlNodeReader(nodes[0]));
		}

		/// <summary>"Pending-Held" and "pendingHeld" both become "pendingheld".</summary>
		private static string Normalize(string value)
		{
			return value.Replace("-", "").Replace("_", "").ToLowerInvariant();
		}
	}
}
