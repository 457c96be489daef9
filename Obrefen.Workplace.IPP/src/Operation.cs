using System;
using System.Linq;
using Obrefen.Workplace.IPP;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// IPP operation looked up by name in OperationsSupported.
    /// </summary>
    public class Operation
    {
        protected String Name { get; set; }

        public Operation()
        {
        }

        public Operation(String name)
        {
            this.Name = name;
        }

        public virtual byte[] Serialize()
        {
            // First throws if Name is not a supported operation; the id is written big-endian,
            // e.g. 0x000B gives 0x00 0x0B.
            var myOperation = Convert.ToInt16(Enumerations.OperationsSupported.Where(o => o.Value == Name).First().Key);
            return new byte[] { (byte)((myOperation & 0XFF00) >> 8), (byte)(myOperation & 0xFF) };
        }
    }
}
