namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SessionLog: EntityBase<SessionLog>
    {
        private string serialNumberField;
        private string userField;
        private uint userRoleField;
        private string descriptionField;
        private string dCRoutineField;
        private string connectionField;
        private DiagnosticToolUsedType[] diagnosticToolsListField;
        private bool customerResolutionPossibleField;
        private bool customerResolutionPossibleFieldSpecified;
        private KBArticleUsedType[] kBArticleListField;
        private ActionsPerformedType[] actionsPerformedListField;

        public SessionLog()
        {
            this.userRoleField = ((uint)(0));
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SerialNumber
        {
            get { return this.serialNumberField; }

            set { this.serialNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string User
        {
            get { return this.userField; }

            set { this.userField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint UserRole
        {
            get { return this.userRoleField; }

            set { this.userRoleField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Description
        {
            get { return this.descriptionField; }

            set { this.descriptionField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DCRoutine
        {
            get { return this.dCRoutineField; }

            set { this.dCRoutineField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Connection
        {
            get { return this.connectionField; }

            set { this.connectionField = value; }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DiagnosticToolUsed", IsNullable=false)]
        public DiagnosticToolUsedType[] DiagnosticToolsList
        {
            get { return this.diagnosticToolsListField; }

            set { this.diagnosticToolsListField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool CustomerResolutionPossible
        {
            get { return this.customerResolutionPossibleField; }

            set { this.customerResolutionPossibleField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerResolutionPossibleSpecified
        {
            get { return this.customerResolutionPossibleFieldSpecified; }

            set { this.customerResolutionPossibleFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("KBArticleUsed", IsNullable=false)]
        public KBArticleUsedType[] KBArticleList
        {
            get { return this.kBArticleListField; }

            set { this.kBArticleListField = value; }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ActionsPerformed", IsNullable=false)]
        public ActionsPerformedType[] ActionsPerformedList
        {
            get { return this.actionsPerformedListField; }

            set { this.actionsPerformedListField = value; }
        }
    }
}
