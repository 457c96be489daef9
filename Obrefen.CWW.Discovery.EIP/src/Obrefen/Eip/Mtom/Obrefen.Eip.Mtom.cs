namespace Obrefen.Eip.Mtom {
    using System.ServiceModel.Channels;
    using System.Web.Services.Protocols;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Text;


    /// <summary>
    /// Description for EipMtomEncodingBindingElement.
    /// </summary>
    public class EipMtomEncodingBindingElement : MessageEncodingBindingElement {
        public event ReceivedMtom CaptureMtomResponse;
        public event ReceivedMtom CaptureMtomRequest;

        /// <summary>
        /// Default is Soap 1.1, so set default to Soap12
        /// </summary>
        private MessageVersion messageVersion = MessageVersion.Soap12;
        private readonly Encoding writeEncoding = Encoding.UTF8;


        /// <summary>
        /// Overwrites both defaults, so the Soap12 and UTF8 initial values apply only if no other
        /// constructor is used.
        /// </summary>
        public EipMtomEncodingBindingElement(MessageVersion messageVersion, Encoding writeEncoding) {
            this.messageVersion = messageVersion;
            this.writeEncoding = writeEncoding;
        }


        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            // A new factory and encoder are made on each call, and each one relays its captured
            // text through this element's events, so subscribers see traffic from every factory
            // built from it.
            EipMtomEncoderFactory encoderFactory = new EipMtomEncoderFactory(messageVersion, writeEncoding);

            // Hook up the events
            encoderFactory.CaptureMtomResponse += new ReceivedMtom(this.EipEncoder_CaptureMtomResponse);
            encoderFactory.CaptureMtomRequest += new ReceivedMtom(this.EipEncoder_CaptureMtomRequest);

            return encoderFactory;
        }

        private void EipEncoder_CaptureMtomResponse(string InputString)
        {
            // Raises nothing when no subscriber is attached, so capturing is optional and costs
            // only the relay call.
            CaptureMtomResponse?.Invoke(InputString);
        }

        private void EipEncoder_CaptureMtomRequest(string InputString)
        {
            CaptureMtomRequest?.Invoke(InputString);
        }

        public override MessageVersion MessageVersion {
            get {
                return this.messageVersion;
            }
            set {
                this.messageVersion = value;
            }
        }


        public override BindingElement Clone() {
            // Returns this same instance rather than a copy, so every binding built from it shares
            // the element's events and settings; a change to MessageVersion after building also
            // reaches later factories.
            return this;
        }
        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context) {
            // Registers this element in the binding parameters so the encoder can be found further
            // down the stack; the inner factory is built with it in place.
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelFactory<TChannel>();
        }
        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context) {
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelListener<TChannel>();
        }
        public override bool CanBuildChannelFactory<TChannel>(BindingContext context) {
            return context.CanBuildInnerChannelFactory<TChannel>();
        }
        public override bool CanBuildChannelListener<TChannel>(BindingContext context) {
            return context.CanBuildInnerChannelListener<TChannel>();
        }
    }

    /// <summary>
    /// The message factory for the message encoder
    /// </summary>
    internal class EipMtomEncoderFactory : MessageEncoderFactory
    {
        /// <summary>
        /// The Encoder for the Eip Mtom Encoder
        /// </summary>
        private readonly EipMtomEncoder encoder;
        /// <summary>
        /// Event to call back the Mtom when done
        /// </summary>
        public event ReceivedMtom CaptureMtomResponse;
        public event ReceivedMtom CaptureMtomRequest;


        public EipMtomEncoderFactory(MessageVersion messageVersion, Encoding writeEncoding)
        {
            // One encoder is shared by every channel this factory serves, and its events are wired
            // once here.
            encoder = new EipMtomEncoder(messageVersion, writeEncoding);
            encoder.CaptureMtomResponse += new ReceivedMtom(this.Encoder_CaptureMtomResponse);
            encoder.CaptureMtomRequest += new ReceivedMtom(this.Encoder_CaptureMtomRequest);
        }

        private void Encoder_CaptureMtomRequest(string InputString)
        {
            CaptureMtomRequest?.Invoke(InputString);
        }

        private void Encoder_CaptureMtomResponse(string InputString)
        {
            CaptureMtomResponse?.Invoke(InputString);
        }


        public override MessageEncoder Encoder
        {
            get { return encoder; }
        }
        public override MessageVersion MessageVersion
        {
            // Reports the encoder's version rather than a stored copy, so the two cannot differ.
            get { return encoder.MessageVersion; }
        }
    }
}
