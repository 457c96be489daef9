namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;

    // Written from its callers (CaldaNex.Process.PrinterConsoleDataDDFF and the Capability element):
    // the schema-generated class was not among the files.
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PrinterConsole : EntityBase<PrinterConsole> {
        private string languageField;

        private string countryField;

        private uint displayCharactersCountField;

        private bool displayCharactersCountFieldSpecified;

        private uint lockedField;

        private string[] lineListField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Language {
            get { return this.languageField; }
            set { this.languageField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Country {
            get { return this.countryField; }
            set { this.countryField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint DisplayCharactersCount {
            get { return this.displayCharactersCountField; }
            set { this.displayCharactersCountField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayCharactersCountSpecified {
            get { return this.displayCharactersCountFieldSpecified; }
            set { this.displayCharactersCountFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint Locked {
            get { return this.lockedField; }
            set { this.lockedField = value; }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Line", IsNullable=false)]
        public string[] LineList {
            get { return this.lineListField; }
            set { this.lineListField = value; }
        }
    }
}
