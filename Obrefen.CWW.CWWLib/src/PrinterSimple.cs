using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Two instances are equal when their PrinterID matches; PCLCommand and PostScriptCommand are
    /// ignored, so use as a set or dictionary key is by printer alone.
    /// </summary>
    public class PrinterSimple : IEquatable<PrinterSimple>
    {
        public int PrinterID { get; set; }

        public int? PCLCommand { get; set; }

        public int? PostScriptCommand { get; set; }

        public bool Equals(PrinterSimple other)
        {
            if (ReferenceEquals(other, null))
            { return false; }
            if (this.PrinterID == other.PrinterID) 
            { return true; }
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                // A null argument falls through to object.Equals, which returns false because this
                // instance is not null.
                return base.Equals(obj);
            }

            // A non-null object of any other type is never equal to a PrinterSimple, so the
            // result is false.
            if (!(obj is PrinterSimple))
                return false;
            else
                return Equals(obj as PrinterSimple);
        }

        /// <summary>
        /// Hashes only PrinterID to stay consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return PrinterID.GetHashCode();
        }

        public static bool operator ==(PrinterSimple printer1, PrinterSimple printer2)
        {
            // Two null references compare equal; a null left side never reaches the instance
            // Equals.
            if (ReferenceEquals(printer1, null))
                return ReferenceEquals(printer2, null);
            return printer1.Equals(printer2);
        }

        public static bool operator !=(PrinterSimple printer1, PrinterSimple printer2)
        {

            return !(printer1 == printer2);
        }
    }
}
