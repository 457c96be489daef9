using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;

namespace Obrefen.DeviceManagement.Business.TestConnection
{
	/// <summary>
	/// Connection tests of the mobile printing settings that the client web service runs for the web pages: the
	/// incoming mail server the printing jobs are mailed to. The result's texts are resource keys.
	/// </summary>
	public static class TestConnectionManager
	{
		/// <summary>
		/// Logs in to the incoming mail server (type 2 IMAP, otherwise POP3; SSL when asked; the protocol's
		/// default port when none is given) with the account given, and logs out again.
		/// </summary>
		public static ConnectionTestResult TestMobilePrintIncomingMailServer(string langID, int type, string server, string port, string login, string codeWord, string shareName, bool useSSL, string systemPath)
		{
			ConnectionTestResult result = new ConnectionTestResult();
			bool imap = type == 2;
			int portNumber;
			if (!int.TryParse(port, out portNumber))
				portNumber = imap ? (useSSL ? 993 : 143) : (useSSL ? 995 : 110);
			try
			{
				using (TcpClient client = new TcpClient())
				{
					if (!client.ConnectAsync(server, portNumber).Wait(15000))
						throw new IOException("No answer from " + server);
					Stream stream = client.GetStream();
					if (useSSL)
					{
						SslStream sslStream = new SslStream(stream, false);
						sslStream.AuthenticateAsClient(server);
						stream = sslStream;
					}
					StreamReader reader = new StreamReader(stream, Encoding.ASCII);
					StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
					reader.ReadLine();
					bool loggedIn;
					if (imap)
					{
						writer.WriteLine("a1 LOGIN \"" + login + "\" \"" + codeWord + "\"");
						string line;
						while ((line = reader.ReadLine()) != null && !line.StartsWith("a1 ")) { }
						loggedIn = line != null && line.StartsWith("a1 OK", StringComparison.OrdinalIgnoreCase);
						writer.WriteLine("a2 LOGOUT");
					}
					else
					{
						writer.WriteLine("USER " + login);
						loggedIn = (reader.ReadLine() ?? "").StartsWith("+OK");
						if (loggedIn)
						{
							writer.WriteLine("PASS " + codeWord);
							loggedIn = (reader.ReadLine() ?? "").StartsWith("+OK");
						}
						writer.WriteLine("QUIT");
					}
					result.ConnectionSuccess = true;
					result.Passed = loggedIn;
					result.LabelStringValue = loggedIn ? "SDE_PASSED" : "SDE_FAILED1";
					result.ErrorString = loggedIn ? "" : "SDE_ACCESS_DENIED_SERVER";
				}
			}
			catch (Exception)
			{
				result.ConnectionSuccess = false;
				result.Passed = false;
				result.LabelStringValue = "SDE_FAILED1";
				result.ErrorString = "SDE_CONNECTION_FAILED";
			}
			return result;
		}
	}
}
