using System.Linq;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// The name must match an entry in Enumerations.OperationsSupported exactly.
    /// </summary>
    public class Operation
    {
        protected string Name { get; set; }

        public Operation()
        {

        }

        public Operation(string name)
        {
            this.Name = name;
        }

        public virtual byte[] Serialize()
        {
            var version = Enumerations.OperationsSupported.First(o => o.Value == this.Name).Key;
            var ver = System.Convert.ToInt16(version);
            // The code is written as two bytes, high byte first.
            return new byte[] { (byte)(0xFF00 & ver), (byte)(0xFF & ver) };
        }
    }
}
