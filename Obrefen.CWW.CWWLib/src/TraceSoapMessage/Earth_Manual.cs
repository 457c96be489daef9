using System;
using System.Diagnostics;
using System.Security;
using System.ServiceModel;
using com.obrefen.hc.webservices.gdt.payload;
namespace TraceSoapMessage
{
    public class CASoapMessage
    {
        public static string logPath = "";
        public static bool enabled = true;
        public static string XMLIn = "";
        public CASoapMessage()
        {
        }
        public static string LogPath
        {
            get
            {
                return logPath;
            }
            set
            {
                logPath = value;
            }
        }
        public static bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
    }

    /// <summary>
    /// Trace Extning class
    /// </summary>
    public class TraceExtension : System.Web.Services.Protocols.SoapExtension
    {
        /// <summary>
        /// Old stream
        /// </summary>
        private System.IO.Stream oldStream = null;

        /// <summary>
        /// new stream memory in memory
        /// </summary>
        private ExtMemoryStream newStream = null;

        /// <summary>
        /// file name to log the soap msg
        /// </summary>
        private string filename = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceExtension()
        {
        }

        /// <summary>
        /// Chain the stream 
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public override System.IO.Stream ChainStream(System.IO.Stream stream)
        {

            // we need to save this so we can put it back in the
            // pipeline
            oldStream = stream;
            // ChainStream can run more than once on the same extension instance, so any buffer
            // left from an earlier message is closed before a new one replaces it.
            closeStream();
            newStream = new ExtMemoryStream();
            // The framework reads and writes through the returned buffer, and oldStream is the
            // real wire stream; bytes only move between them in WriteOutput and WriteInput.
            return newStream;
        }

        /// <summary>
        /// Close the stream
        /// </summary>
        private void closeStream()
        {
            if (newStream != null)
            {
                newStream.Close(true);
            }
            newStream = null;
        }

        /// <summary>
        /// Get the initializer , from the soap execution
        /// </summary>
        /// <param name="methodInfo">method info</param>
        /// <param name="attribute">attribute</param>
        /// <returns></returns>
        public override object GetInitializer(System.Web.Services.Protocols.LogicalMethodInfo methodInfo, System.Web.Services.Protocols.SoapExtensionAttribute attribute)
        {
            // Per-method initializer taken from the attribute; the cast throws if the attribute is
            // not a TraceExtensionAttribute.
            return ((TraceExtensionAttribute)attribute).Filename;
        }

        /// <summary>
        /// Get the initializer , from the web service class
        /// </summary>
        /// <param name="WebServiceType">web service type</param>
        /// <returns></returns>
        public override object GetInitializer(System.Type WebServiceType)
        {
            // Class-level initializer uses the shared static log path as it is when the service
            // type is first configured.
            return CASoapMessage.LogPath;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="initializer">initializer</param>
        public override void Initialize(object initializer)
        {
            // The initializer is ignored, so every message goes to this fixed file whatever the
            // attribute or LogPath says.
            filename = "C:\\crap\\TraceExtensionTest.log";
        }

        /// <summary>
        /// Process the soap message to allow logging it in the file
        /// </summary>
        /// <param name="message">soap message</param>
        public override void ProcessMessage(System.Web.Services.Protocols.SoapMessage message)
        {
            if (string.IsNullOrEmpty(filename))
                return;

            // Only AfterSerialize (outgoing) and BeforeDeserialize (incoming) move data; the other
            // known stages do nothing, and any other stage value throws.
            switch (message.Stage)
            {
                case System.Web.Services.Protocols.SoapMessageStage.BeforeSerialize:
                    break;
                case System.Web.Services.Protocols.SoapMessageStage.AfterSerialize:
                    WriteOutput(message);
                    break;
                case System.Web.Services.Protocols.SoapMessageStage.BeforeDeserialize:
                    WriteInput(message);
                    break;
                case System.Web.Services.Protocols.SoapMessageStage.AfterDeserialize:
                    break;

                default:
                    throw new System.Exception("invalid stage");
            }
        }

        /// <summary>
        /// Write output to the file
        /// </summary>
        /// <param name="message"></param>
        public void WriteOutput(System.Web.Services.Protocols.SoapMessage message)
        {
            if (string.IsNullOrEmpty(filename))
                return;

            // The serializer left the buffer at its end, so it is rewound before reading the whole
            // outgoing message.
            newStream.Position = 0;

            System.IO.StreamReader rd = new System.IO.StreamReader(newStream, System.Text.Encoding.UTF8, true, 1024, true);

            string out_text = Obrefen.CWW.CWWLib.SecurityCommonDb.GetFileContent(rd);
            rd.Close();

            // Logging is skipped when Enabled is false, but the message below is still forwarded
            // to oldStream so the call goes out either way.
            if (filename != null && CASoapMessage.Enabled)
            {
                System.IO.FileStream fs = new System.IO.FileStream(
                  filename, System.IO.FileMode.Append, System.IO.FileAccess.Write);

                System.IO.StreamWriter w = new System.IO.StreamWriter(fs);
                w.WriteLine("SoapRequest at " + System.DateTime.Now);
                w.Flush();
                w.WriteLine(out_text);
                w.Flush();
                w.Close();
            }

            // The outgoing text must be written to the wire stream here, or nothing is sent. It is
            // written as text with a trailing line break rather than copied byte for byte.
            System.IO.StreamWriter s = new System.IO.StreamWriter(oldStream);
            s.WriteLine(out_text);
            s.Flush();
            newStream.Position = 0;
        }

        /// <summary>
        /// Write intput to file
        /// </summary>
        /// <param name="message"></param>
        public void WriteInput(System.Web.Services.Protocols.SoapMessage message)
        {
            if (string.IsNullOrEmpty(filename))
                return;

            System.IO.StreamWriter w = null;

            string in_text = "";

            // On the incoming side the order reverses: the wire stream is copied into the buffer
            // first so it can be read once for logging and then read again by the deserializer.
            Copy(oldStream, newStream);
            newStream.Position = 0;

            // and we must return the message from the initial position

            System.IO.StreamReader rd = new System.IO.StreamReader(newStream, System.Text.Encoding.UTF8, true, 1024, true);

            in_text = Obrefen.CWW.CWWLib.SecurityCommonDb.GetFileContent(rd);

            rd.Close();

            // Keeps the last received message in a shared static; concurrent calls overwrite each
            // other's value.
            CASoapMessage.XMLIn = in_text;

            // Rewind again so deserialization starts at the first byte; without it the
            // deserializer would see an empty stream.
            newStream.Position = 0;

            if (filename != null && CASoapMessage.Enabled)
            {
                System.IO.FileStream fs = new System.IO.FileStream(
                  filename, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                w = new System.IO.StreamWriter(fs);
                w.WriteLine("SoapResponse at " + System.DateTime.Now);
                w.Flush();
                w.WriteLine(in_text);
                w.Flush();
                w.Close();
            }
        }

        /// <summary>
        /// Copy the stream
        /// </summary>
        /// <param name="input">input strem</param>
        /// <param name="output">output stream</param>
        void Copy(System.IO.Stream input, System.IO.Stream output)
        {
            // Copies in 32768-byte chunks until Read returns 0, so the input is read to its end
            // and the output is left positioned after the last byte.
            byte[] b = new byte[32768];
            while (true)
            {
                int r = input.Read(b, 0, b.Length);
                if (r <= 0)
                    return;

                output.Write(b, 0, r);
            }
        }
    }

    /// <summary>
    /// Ext Memory stream
    /// </summary>
    public class ExtMemoryStream : System.IO.MemoryStream
    {

        /// <summary>
        /// Close the stream
        /// </summary>
        /// <param name="close">flag to close</param>
        public void Close(bool close)
        {
            // Close only acts when the flag is true; Close(false) leaves the stream open.
            if (close)
            {
                base.Close();
            }
        }

        /// <summary>
        ///  dispose the stream
        /// </summary>
        public void Dispose()
        {
            base.Close();
            base.Dispose();
        }
    }
}
