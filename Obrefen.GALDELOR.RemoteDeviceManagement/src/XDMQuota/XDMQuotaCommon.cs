using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.GALDELOR.RemoteDeviceManagement.XDMQuota {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute("XDMQuota", Namespace = "http://www.obrefen.com/gardetra/100/", IsNullable = false)]
    [Serializable]
    public class XDMQuotaType
    {

        private string userNameField;

        private string userIDField;

        private int totalImpressionsField;

        private bool totalImpressionsFieldSpecified;

        private int totalImpressionsUsedField;

        private bool totalImpressionsUsedFieldSpecified;

        private int colorImpressionsField;

        private bool colorImpressionsFieldSpecified;

        private int colorImpressionsUsedField;

        private bool colorImpressionsUsedFieldSpecified;

        private double budgetField;

        private bool budgetFieldSpecified;

        private double budgetUsedField;

        private bool budgetUsedFieldSpecified;

        private int statusField;

        private bool statusFieldSpecified;

        private System.DateTime dateModifiedField;

        private bool dateModifiedFieldSpecified;

        private System.DateTime dateInsertedField;

        private bool dateInsertedFieldSpecified;

        private string modifiedByField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        public string UserID
        {
            get
            {
                return this.userIDField;
            }
            set
            {
                this.userIDField = value;
            }
        }

        public int TotalImpressions
        {
            get
            {
                return this.totalImpressionsField;
            }
            set
            {
                this.totalImpressionsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpressionsSpecified
        {
            get
            {
                return this.totalImpressionsFieldSpecified;
            }
            set
            {
                this.totalImpressionsFieldSpecified = value;
            }
        }

        public int TotalImpressionsUsed
        {
            get
            {
                return this.totalImpressionsUsedField;
            }
            set
            {
                this.totalImpressionsUsedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalImpressionsUsedSpecified
        {
            get
            {
                return this.totalImpressionsUsedFieldSpecified;
            }
            set
            {
                this.totalImpressionsUsedFieldSpecified = value;
            }
        }

        public int ColorImpressions
        {
            get
            {
                return this.colorImpressionsField;
            }
            set
            {
                this.colorImpressionsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorImpressionsSpecified
        {
            get
            {
                return this.colorImpressionsFieldSpecified;
            }
            set
            {
                this.colorImpressionsFieldSpecified = value;
            }
        }

        public int ColorImpressionsUsed
        {
            get
            {
                return this.colorImpressionsUsedField;
            }
            set
            {
                this.colorImpressionsUsedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorImpressionsUsedSpecified
        {
            get
            {
                return this.colorImpressionsUsedFieldSpecified;
            }
            set
            {
                this.colorImpressionsUsedFieldSpecified = value;
            }
        }

        public double Budget
        {
            get
            {
                return this.budgetField;
            }
            set
            {
                this.budgetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BudgetSpecified
        {
            get
            {
                return this.budgetFieldSpecified;
            }
            set
            {
                this.budgetFieldSpecified = value;
            }
        }

        public double BudgetUsed
        {
            get
            {
                return this.budgetUsedField;
            }
            set
            {
                this.budgetUsedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BudgetUsedSpecified
        {
            get
            {
                return this.budgetUsedFieldSpecified;
            }
            set
            {
                this.budgetUsedFieldSpecified = value;
            }
        }

        public int Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        public System.DateTime DateModified
        {
            get
            {
                return this.dateModifiedField;
            }
            set
            {
                this.dateModifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateModifiedSpecified
        {
            get
            {
                return this.dateModifiedFieldSpecified;
            }
            set
            {
                this.dateModifiedFieldSpecified = value;
            }
        }

        public System.DateTime DateInserted
        {
            get
            {
                return this.dateInsertedField;
            }
            set
            {
                this.dateInsertedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateInsertedSpecified
        {
            get
            {
                return this.dateInsertedFieldSpecified;
            }
            set
            {
                this.dateInsertedFieldSpecified = value;
            }
        }

        public string ModifiedBy
        {
            get
            {
                return this.modifiedByField;
            }
            set
            {
                this.modifiedByField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/gardetra/100/")]
    [System.Xml.Serialization.XmlRootAttribute("XDMCycle", Namespace = "http://www.obrefen.com/gardetra/100/", IsNullable = false)]
    [Serializable]
    public class XDMCycleType
    {

        private System.DateTime cycleStartDateField;

        private bool cycleStartDateFieldSpecified;

        private System.DateTime cycleEndDateField;

        private bool cycleEndDateFieldSpecified;

        public System.DateTime CycleStartDate
        {
            get
            {
                return this.cycleStartDateField;
            }
            set
            {
                this.cycleStartDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CycleStartDateSpecified
        {
            get
            {
                return this.cycleStartDateFieldSpecified;
            }
            set
            {
                this.cycleStartDateFieldSpecified = value;
            }
        }

        public System.DateTime CycleEndDate
        {
            get
            {
                return this.cycleEndDateField;
            }
            set
            {
                this.cycleEndDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CycleEndDateSpecified
        {
            get
            {
                return this.cycleEndDateFieldSpecified;
            }
            set
            {
                this.cycleEndDateFieldSpecified = value;
            }
        }
    }
}
