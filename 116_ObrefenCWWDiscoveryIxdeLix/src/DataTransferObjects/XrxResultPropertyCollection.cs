using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects
{
    /// <summary>
    /// Keys are directory property names. Add throws on a duplicate name, which a single
    /// ResultPropertyCollection is not expected to contain.
    /// </summary>
    [Serializable()]
    public class XrxResultPropertyCollection : System.Collections.Generic.Dictionary<string, XrxResultPropertyValueCollection>
    {
        public XrxResultPropertyCollection()
        { }

        public XrxResultPropertyCollection(ResultPropertyCollection rpc) : base(rpc.Count)
        {
            foreach (string pn in rpc.PropertyNames)
            {
                this.Add(pn, new XrxResultPropertyValueCollection(rpc[pn]));
            }
        }

        /// <summary>
        /// This constructor is required for Dictionary deserialization. Without it, a serialized
        /// copy cannot be rebuilt.
        /// </summary>
        public XrxResultPropertyCollection(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
