using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// A printer model that can take part in cloning, keyed by its sysObjectID.
    /// </summary>
    public class PrinterCloneModel
    {
        public string Model { get; set; }
        public int PctID { get; set; }
        public string SysObjectID { get; set; }

        // compares models by their sysObjectID only
        public class PrinterCloneModelKeyComparer : IEqualityComparer<PrinterCloneModel>
        {
            /// <summary>
            /// Null arguments throw; both models must be non-null.
            /// </summary>
            public bool Equals(PrinterCloneModel x, PrinterCloneModel y)
            {
                return x.SysObjectID == y.SysObjectID;
            }

            public int GetHashCode(PrinterCloneModel pcm)
            {
                // Throws if SysObjectID is null.
                return pcm.SysObjectID.GetHashCode();
            }
        }

        // compares models by sysObjectID, model name and clone type
        public class PrinterCloneModelComparer : IEqualityComparer<PrinterCloneModel>
        {
            public bool Equals(PrinterCloneModel x, PrinterCloneModel y)
            {
                // Equal only when the sysObjectID, the model name and PctID all match; a null
                // SysObjectID or Model on x throws.
                if (x.SysObjectID.Equals(y.SysObjectID) && x.Model.Equals(y.Model))
                {
                    return x.PctID.Equals(y.PctID);
                }
                return false;
            }

            public int GetHashCode(PrinterCloneModel pcm)
            {
                // Built from the same three fields that Equals compares, so equal models get equal
                // hashes.
                return pcm.SysObjectID.GetHashCode() ^ pcm.Model.GetHashCode() ^ pcm.PctID.GetHashCode();
            }
        }
    }
}
