namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;

    // Written from its callers (CaldaNex.Process.PrinterResourceDetailDataDDFF and the Capability
    // element): the schema-generated class was not among the files.
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PrinterResourceDetailType : EntityBase<PrinterResourceDetailType> {
        private int tableReferenceField;
        private bool tableReferenceFieldSpecified;
        private int tableIndexField;
        private bool tableIndexFieldSpecified;
        private int detailIndexField;
        private bool detailIndexFieldSpecified;
        private uint detailTypeField;
        private bool detailTypeFieldSpecified;
        private string descriptionField;
        private uint integerValueField;
        private bool integerValueFieldSpecified;
        private string stringValueField;
        private uint unitField;
        private bool unitFieldSpecified;
        private uint unitClassField;
        private bool unitClassFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int TableReference {
            get { return this.tableReferenceField; }
            set { this.tableReferenceField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableReferenceSpecified {
            get { return this.tableReferenceFieldSpecified; }
            set { this.tableReferenceFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int TableIndex {
            get { return this.tableIndexField; }
            set { this.tableIndexField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TableIndexSpecified {
            get { return this.tableIndexFieldSpecified; }
            set { this.tableIndexFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int DetailIndex {
            get { return this.detailIndexField; }
            set { this.detailIndexField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DetailIndexSpecified {
            get { return this.detailIndexFieldSpecified; }
            set { this.detailIndexFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint DetailType {
            get { return this.detailTypeField; }
            set { this.detailTypeField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DetailTypeSpecified {
            get { return this.detailTypeFieldSpecified; }
            set { this.detailTypeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Description {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint IntegerValue {
            get { return this.integerValueField; }
            set { this.integerValueField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntegerValueSpecified {
            get { return this.integerValueFieldSpecified; }
            set { this.integerValueFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string StringValue {
            get { return this.stringValueField; }
            set { this.stringValueField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public uint Unit {
            get { return this.unitField; }
            set { this.unitField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitSpecified {
            get { return this.unitFieldSpecified; }
            set { this.unitFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public uint UnitClass {
            get { return this.unitClassField; }
            set { this.unitClassField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnitClassSpecified {
            get { return this.unitClassFieldSpecified; }
            set { this.unitClassFieldSpecified = value; }
        }
    }
}
