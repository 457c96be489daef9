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
    public class TalriraResultPropertyCollection : System.Collections.Generic.Dictionary<string, TalriraResultPropertyValueCollection>
    {
        public TalriraResultPropertyCollection()
        { }

        public TalriraResultPropertyCollection(ResultPropertyCollection rpc) : base(rpc.Count)
        {
            foreach (string pn in rpc.PropertyNames)
            {
                this.Add(pn, new TalriraResultPropertyValueCollection(rpc[pn]));
            }
        }

        /// <summary>
        /// This constructor is required for Dictionary deserialization. Without it, a serialized
        /// copy cannot be rebuilt.
        /// </summary>
        public TalriraResultPropertyCollection(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
