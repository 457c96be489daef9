using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Sends a print job straight to a network printer: raw over a TCP port (9100) or through the
    /// line printer daemon protocol (RFC 1179, port 515).
    /// </summary>
    public class PrintDirect
    {
        private const int DefaultConnectionTimeoutMilliseconds = 30000;
        private static int _jobNumber = new Random().Next(0, 1000);

        private readonly string _ipAddress;

        private PrintDirect(string ipAddress)
        {
            _ipAddress = ipAddress;
            LprRawIppConnectionTimeoutMilliseconds = DefaultConnectionTimeoutMilliseconds;
        }

        public static PrintDirect GetInstance(string ipAddress)
        {
            return new PrintDirect(ipAddress);
        }

        /// <summary>
        /// Send and receive timeout of the printer connection.
        /// </summary>
        public int LprRawIppConnectionTimeoutMilliseconds { get; set; }

        /// <summary>
        /// Copies the job to the printer's raw port.
        /// </summary>
        public PrintDirectError StreamContent(Stream contents, int port)
        {
            try
            {
                using (TcpClient client = Connect(port))
                using (NetworkStream network = client.GetStream())
                {
                    contents.CopyTo(network);
                    network.Flush();
                }

                return PrintDirectError.OK;
            }
            catch (Exception ex)
            {
                return ToError(ex);
            }
        }

        /// <summary>
        /// Queues the job on the printer's line printer daemon: a control file naming the user and
        /// document, then the data file.
        /// </summary>
        public PrintDirectError sendStreamLPR(Stream contents, long fileSize, string userName, string documentName, string queueName, int port)
        {
            try
            {
                Stream data = contents;
                if (!contents.CanSeek)
                {
                    data = new MemoryStream();
                    contents.CopyTo(data);
                    data.Position = 0;
                }

                long size = data.Length - data.Position;
                string host = Environment.MachineName;
                int jobNumber = System.Threading.Interlocked.Increment(ref _jobNumber) % 1000;
                string dataFileName = string.Format("dfA{0:000}{1}", jobNumber, host);
                string user = string.IsNullOrEmpty(userName) ? Environment.UserName : userName;
                string document = string.IsNullOrEmpty(documentName) ? dataFileName : documentName;

                string control = "H" + host + "\n" + "P" + user + "\n" + "J" + document + "\n" +
                                 "l" + dataFileName + "\n" + "U" + dataFileName + "\n" + "N" + document + "\n";
                byte[] controlBytes = Encoding.ASCII.GetBytes(control);

                using (TcpClient client = Connect(port))
                using (NetworkStream network = client.GetStream())
                {
                    // Receive a printer job.
                    if (!Command(network, "\x02" + (string.IsNullOrEmpty(queueName) ? "lp" : queueName) + "\n"))
                    {
                        return PrintDirectError.Refused;
                    }

                    // Receive control file.
                    if (!Command(network, string.Format("\x02{0} cfA{1:000}{2}\n", controlBytes.Length, jobNumber, host)))
                    {
                        return PrintDirectError.Refused;
                    }

                    network.Write(controlBytes, 0, controlBytes.Length);
                    if (!Command(network, "\0"))
                    {
                        return PrintDirectError.PrinterError;
                    }

                    // Receive data file.
                    if (!Command(network, string.Format("\x03{0} {1}\n", size, dataFileName)))
                    {
                        return PrintDirectError.PrinterError;
                    }

                    data.CopyTo(network);
                    if (!Command(network, "\0"))
                    {
                        return PrintDirectError.PrinterError;
                    }
                }

                return PrintDirectError.OK;
            }
            catch (Exception ex)
            {
                return ToError(ex);
            }
        }

        private TcpClient Connect(int port)
        {
            var client = new TcpClient();
            client.SendTimeout = LprRawIppConnectionTimeoutMilliseconds;
            client.ReceiveTimeout = LprRawIppConnectionTimeoutMilliseconds;
            IAsyncResult connecting = client.BeginConnect(_ipAddress, port, null, null);
            if (!connecting.AsyncWaitHandle.WaitOne(LprRawIppConnectionTimeoutMilliseconds))
            {
                client.Close();
                throw new TimeoutException("Connection to " + _ipAddress + ":" + port + " timed out.");
            }

            client.EndConnect(connecting);
            return client;
        }

        /// <summary>
        /// Writes a protocol line and reads the daemon's one-byte answer: zero accepts it.
        /// </summary>
        private static bool Command(NetworkStream network, string command)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(command);
            network.Write(bytes, 0, bytes.Length);
            network.Flush();
            int ack = network.ReadByte();
            return ack == 0;
        }

        private static PrintDirectError ToError(Exception ex)
        {
            ClientLogger.Log("Direct print failed: " + ex.Message, ClientLogger.DirectPrint, ClientLogLevel.Error);
            if (ex is TimeoutException)
            {
                return PrintDirectError.Timeout;
            }

            var socketError = ex as SocketException ?? ex.InnerException as SocketException;
            if (socketError != null)
            {
                return socketError.SocketErrorCode == SocketError.TimedOut ? PrintDirectError.Timeout : PrintDirectError.Refused;
            }

            if (ex is IOException)
            {
                return PrintDirectError.FileIO;
            }

            return PrintDirectError.General;
        }
    }
}
