// Stand-in for a network printer's IPP server (a device that can't be had here). It listens for
// HTTP POSTs of IPP messages (RFC 8010 encoding) on 127.0.0.1 at the port it is given, path /ipp,
// and answers Get-Printer-Attributes from its own table of printer attributes (printer-state,
// printer-state-reasons, printer-info, printer-make-and-model, printer-state-message). Any other
// operation gets server-error-operation-not-supported.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace IppPrinter
{
    /// <summary>An IPP printer answering Get-Printer-Attributes from its table.</summary>
    public class Printer : IDisposable
    {
        public const byte TagOperationGroup = 0x01, TagEnd = 0x03, TagPrinterGroup = 0x04;
        public const byte TagInteger = 0x21, TagEnum = 0x23, TagText = 0x41, TagName = 0x42, TagKeyword = 0x44,
            TagUri = 0x45, TagCharset = 0x47, TagLanguage = 0x48;
        private const ushort GetPrinterAttributes = 0x000B;
        private const ushort StatusOk = 0x0000, StatusBadRequest = 0x0400, StatusNotSupported = 0x0501;

        private readonly HttpListener m_listener = new HttpListener();
        private Thread m_thread;

        /// <summary>The printer's attributes by name: value tag and value (int for integer/enum, else string).</summary>
        public readonly Dictionary<string, KeyValuePair<byte, object>> Attributes = new Dictionary<string, KeyValuePair<byte, object>>();

        public int Port { get; private set; }

        /// <summary>Operations asked so far, in order.</summary>
        public readonly List<ushort> Requests = new List<ushort>();

        public Printer(int port, string makeAndModel, string info)
        {
            Port = port;
            Attributes["printer-state"] = new KeyValuePair<byte, object>(TagEnum, 3); // idle
            Attributes["printer-state-reasons"] = new KeyValuePair<byte, object>(TagKeyword, "none");
            Attributes["printer-info"] = new KeyValuePair<byte, object>(TagText, info);
            Attributes["printer-make-and-model"] = new KeyValuePair<byte, object>(TagText, makeAndModel);
            Attributes["printer-state-message"] = new KeyValuePair<byte, object>(TagText, "Ready");
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/ipp/");
        }

        public void Start()
        {
            m_listener.Start();
            m_thread = new Thread(Serve) { IsBackground = true, Name = "IppPrinter" };
            m_thread.Start();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    MemoryStream body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    byte[] answer = Answer(body.ToArray());
                    context.Response.ContentType = "application/ipp";
                    context.Response.ContentLength64 = answer.Length;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>The answer to one IPP request: its version and request id, a status and the attribute groups.</summary>
        public byte[] Answer(byte[] request)
        {
            MemoryStream ms = new MemoryStream();
            if (request.Length < 9)
            {
                WriteHeader(ms, 1, 1, StatusBadRequest, 0);
                WriteOperationGroup(ms);
                ms.WriteByte(TagEnd);
                return ms.ToArray();
            }
            ushort operation = (ushort)((request[2] << 8) | request[3]);
            int requestId = (request[4] << 24) | (request[5] << 16) | (request[6] << 8) | request[7];
            lock (Requests)
                Requests.Add(operation);
            WriteHeader(ms, request[0], request[1], operation == GetPrinterAttributes ? StatusOk : StatusNotSupported, requestId);
            WriteOperationGroup(ms);
            if (operation == GetPrinterAttributes)
            {
                ms.WriteByte(TagPrinterGroup);
                foreach (KeyValuePair<string, KeyValuePair<byte, object>> attribute in Attributes)
                    WriteAttribute(ms, attribute.Value.Key, attribute.Key, attribute.Value.Value);
            }
            ms.WriteByte(TagEnd);
            return ms.ToArray();
        }

        private static void WriteHeader(MemoryStream ms, byte major, byte minor, ushort status, int requestId)
        {
            ms.WriteByte(major);
            ms.WriteByte(minor);
            WriteShort(ms, status);
            ms.WriteByte((byte)(requestId >> 24));
            ms.WriteByte((byte)(requestId >> 16));
            ms.WriteByte((byte)(requestId >> 8));
            ms.WriteByte((byte)requestId);
        }

        private static void WriteOperationGroup(MemoryStream ms)
        {
            ms.WriteByte(TagOperationGroup);
            WriteAttribute(ms, TagCharset, "attributes-charset", "utf-8");
            WriteAttribute(ms, TagLanguage, "attributes-natural-language", "en-us");
        }

        private static void WriteAttribute(MemoryStream ms, byte tag, string name, object value)
        {
            ms.WriteByte(tag);
            byte[] n = Encoding.ASCII.GetBytes(name);
            WriteShort(ms, n.Length);
            ms.Write(n, 0, n.Length);
            byte[] v;
            if (tag == TagInteger || tag == TagEnum)
            {
                int i = Convert.ToInt32(value);
                v = new byte[] { (byte)(i >> 24), (byte)(i >> 16), (byte)(i >> 8), (byte)i };
            }
            else
                v = Encoding.UTF8.GetBytes(Convert.ToString(value));
            WriteShort(ms, v.Length);
            ms.Write(v, 0, v.Length);
        }

        private static void WriteShort(MemoryStream ms, int value)
        {
            ms.WriteByte((byte)(value >> 8));
            ms.WriteByte((byte)value);
        }

        public void Dispose()
        {
            if (m_listener.IsListening)
                m_listener.Stop();
            m_listener.Close();
        }
    }
}
