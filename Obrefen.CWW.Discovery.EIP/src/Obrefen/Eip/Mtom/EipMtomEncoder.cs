namespace Obrefen.Eip.Mtom {
    using System;
    using System.IO;
    using System.ServiceModel.Channels;
    using System.Text;

    /// <summary>Receives the text of an MTOM message the encoder read or wrote.</summary>
    public delegate void ReceivedMtom(string InputString);

    /// <summary>
    /// MTOM message encoder that hands the text of each message it writes (request) and reads
    /// (response) to its subscribers, then encodes/decodes it with the framework's MTOM encoder.
    /// </summary>
    internal class EipMtomEncoder : MessageEncoder {
        private readonly MessageEncoder innerEncoder;
        private readonly MessageVersion messageVersion;

        public event ReceivedMtom CaptureMtomResponse;
        public event ReceivedMtom CaptureMtomRequest;

        public EipMtomEncoder(MessageVersion messageVersion, Encoding writeEncoding) {
            this.messageVersion = messageVersion;
            this.innerEncoder = new MtomMessageEncodingBindingElement(messageVersion, writeEncoding)
                .CreateMessageEncoderFactory().Encoder;
        }

        public override string ContentType {
            get { return innerEncoder.ContentType; }
        }

        public override string MediaType {
            get { return innerEncoder.MediaType; }
        }

        public override MessageVersion MessageVersion {
            get { return messageVersion; }
        }

        public override bool IsContentTypeSupported(string contentType) {
            return innerEncoder.IsContentTypeSupported(contentType);
        }

        public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType) {
            CaptureMtomResponse?.Invoke(Encoding.UTF8.GetString(buffer.Array, buffer.Offset, buffer.Count));
            return innerEncoder.ReadMessage(buffer, bufferManager, contentType);
        }

        public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType) {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            CaptureMtomResponse?.Invoke(Encoding.UTF8.GetString(copy.ToArray()));
            copy.Position = 0;
            return innerEncoder.ReadMessage(copy, maxSizeOfHeaders, contentType);
        }

        public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset) {
            ArraySegment<byte> written = innerEncoder.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);
            CaptureMtomRequest?.Invoke(Encoding.UTF8.GetString(written.Array, written.Offset, written.Count));
            return written;
        }

        public override void WriteMessage(Message message, Stream stream) {
            MemoryStream copy = new MemoryStream();
            innerEncoder.WriteMessage(message, copy);
            CaptureMtomRequest?.Invoke(Encoding.UTF8.GetString(copy.ToArray()));
            copy.Position = 0;
            copy.CopyTo(stream);
        }
    }
}
