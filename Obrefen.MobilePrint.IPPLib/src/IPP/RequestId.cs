using System;
using System.Linq;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// IPP RequestId
    /// </summary> 
    public class RequestId : IPPAttribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RequestId()
        {
            Name = "request-id";
            // Random ids fall in 1 to 999999, so they always fit in the four signed bytes written
            // by Serialize.
            Value = new Random().Next(1, 1000000);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="requestId">Bytes holding the request id</param>
        public RequestId(byte[] requestId)
        {
            Name = "request-id";
            byte[] converted = requestId.Reverse().ToArray();
            Value = BitConverter.ToInt32(converted, 0); ;
        }

        #region Overriden Methods
        /// <summary>
        /// Clone the object
        /// </summary>
        public override IPPAttribute Clone()
        {
            var clone = new RequestId
            {
                Name = Name,
                Value = Value,
                TagName = TagName
            };

            return clone;
        }


        /// <summary>
        /// Deserialize the object
        /// </summary>
        public override void Deserialize(byte[] serializedValue)
        {
            if (serializedValue == null || 4 > serializedValue.Length)
            {
                return;
            }

            //Request id is always 4 bytes long
            Value = BitConverter.ToInt32(serializedValue.Take(4).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// Serialized the object
        /// </summary>
        public override byte[] Serialize()
        {
            var requestId = System.Convert.ToInt32(Value);
            // Big-endian output. Example: 1000 is written as 00 00 03 E8.
            return new byte[] { (byte)((requestId >> 24) & 0xFF), (byte)((requestId >> 16) & 0xFF), (byte)((requestId >> 8) & 0xFF), (byte)(0xFF & requestId) };
        }
        #endregion
    }
}
