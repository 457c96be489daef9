namespace Obrefen.CWW.CWWLib.Data.Conversion
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;

    /// <summary>
    /// Wraps the collection in a serializable class that exposes it as a property.
    /// </summary>
    [Serializable]
    public class XDMArrayList
    {
        public XDMArrayList(ArrayList xdmArrayList)
        {
            this.arrayList = xdmArrayList;
        }

        public ArrayList arrayList { get; set; }
    }

    [Serializable]
    public class XDMStringCollection
    {
        public XDMStringCollection(StringCollection xdmStringcollection)
        {
            this.stringCollection = xdmStringcollection;
        }

        public StringCollection stringCollection { get; set; }
    }

    [Serializable]
    public class XDMStringArrayCollection
    {
        public XDMStringArrayCollection(string[] xdmStringArraycollection)
        {
            this.stringarraycollection = xdmStringArraycollection;
        }

        public string[] stringarraycollection { get; set; }
    }
}
