using System;
using System.Collections.Generic;
using System.DirectoryServices;

namespace Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects
{
    [Serializable()]
    public class TalriraResultPropertyValueCollection : System.Collections.Generic.List<string>
    {
        public TalriraResultPropertyValueCollection()
        { }

        public TalriraResultPropertyValueCollection(ResultPropertyValueCollection rpvc)
        {
            if (rpvc != null)
            {
                // A null source gives an empty list rather than an exception.
                this.Capacity = rpvc.Count;
                foreach (object pv in rpvc)
                {
                    this.Add(GetPropertyStringValue(pv));
                }
            }
        }

        public TalriraResultPropertyValueCollection(PropertyValueCollection pvc)
        {
            if (pvc != null)
            {
                this.Capacity = pvc.Count;
                foreach (object pv in pvc)
                {
                    this.Add(GetPropertyStringValue(pv));
                }
            }
        }

        private string GetPropertyStringValue(object propertyValue)
        {
            // Byte arrays of exactly 16 bytes are shown as a Guid string. Any other length is
            // decoded as UTF-8 text, so a 16-byte non-Guid value is still shown as a Guid.
            if (propertyValue is byte[])
            {
                if (((byte[])propertyValue).Length == 16) // Guid length
                    return new Guid((byte[])propertyValue).ToString();
                else
                    return System.Text.Encoding.UTF8.GetString((byte[])propertyValue);
            }
            // Null becomes an empty string here, and other types use their culture-aware string
            // form.
            return Convert.ToString(propertyValue);
        }
    }
}
