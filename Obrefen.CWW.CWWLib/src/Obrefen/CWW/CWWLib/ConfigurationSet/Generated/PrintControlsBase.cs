// The generated base of PrintControls (PrintControls.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IPrintControlsBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.DeviceManagement.Data.Devices;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    public partial class PrintControlsBase : ConfigSetBase, IPrintControlsBase
    {
        protected bool _Changed;

        public PrintControlsBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public PrintControlsBase(System.Guid id)
        {
            _PrintControlsID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public PrintControlsBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected Boolean _IsNew;
        protected Guid _PrintControlsID;
        protected Boolean _PrintPolicyPlanEnabled;
        protected Int32 _PrintPolicyPlanValue;
        protected Boolean _PrinterRecEnabled;
        protected Boolean _PrinterRecValue;
        protected Boolean _ChargebackPerColorEnabled;
        protected Decimal _ChargebackPerColorValue;
        protected Boolean _ChargebackPerBlackEnabled;
        protected Decimal _ChargebackPerBlackValue;
        protected Boolean _PrintPolicyPlanUseDefault;
        protected Boolean _JobLimitsServerUrlEnabled;
        protected String _JobLimitsServerUrlValue;
        protected Boolean _JobLimitsServerTimeoutEnabled;
        protected Int32 _JobLimitsServerTimeoutValue;
        protected Boolean _AllwaysRecommendPrinter;
        protected Boolean _AllwaysRecommendPrinterEnabled;

        [DataMember]
        [XmlElement]
        public virtual Boolean IsNew
        {
            get { return _IsNew; }
            set
            {
                _Changed = _Changed || !Equals(value, _IsNew);
                _IsNew = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid PrintControlsID
        {
            get { return _PrintControlsID; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrintControlsID);
                _PrintControlsID = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean PrintPolicyPlanEnabled
        {
            get { return _PrintPolicyPlanEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrintPolicyPlanEnabled);
                _PrintPolicyPlanEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 PrintPolicyPlanValue
        {
            get { return _PrintPolicyPlanValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrintPolicyPlanValue);
                _PrintPolicyPlanValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean PrinterRecEnabled
        {
            get { return _PrinterRecEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrinterRecEnabled);
                _PrinterRecEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean PrinterRecValue
        {
            get { return _PrinterRecValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrinterRecValue);
                _PrinterRecValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean ChargebackPerColorEnabled
        {
            get { return _ChargebackPerColorEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ChargebackPerColorEnabled);
                _ChargebackPerColorEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Decimal ChargebackPerColorValue
        {
            get { return _ChargebackPerColorValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ChargebackPerColorValue);
                _ChargebackPerColorValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean ChargebackPerBlackEnabled
        {
            get { return _ChargebackPerBlackEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ChargebackPerBlackEnabled);
                _ChargebackPerBlackEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Decimal ChargebackPerBlackValue
        {
            get { return _ChargebackPerBlackValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ChargebackPerBlackValue);
                _ChargebackPerBlackValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean PrintPolicyPlanUseDefault
        {
            get { return _PrintPolicyPlanUseDefault; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrintPolicyPlanUseDefault);
                _PrintPolicyPlanUseDefault = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean JobLimitsServerUrlEnabled
        {
            get { return _JobLimitsServerUrlEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobLimitsServerUrlEnabled);
                _JobLimitsServerUrlEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual String JobLimitsServerUrlValue
        {
            get { return _JobLimitsServerUrlValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobLimitsServerUrlValue);
                _JobLimitsServerUrlValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean JobLimitsServerTimeoutEnabled
        {
            get { return _JobLimitsServerTimeoutEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobLimitsServerTimeoutEnabled);
                _JobLimitsServerTimeoutEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Int32 JobLimitsServerTimeoutValue
        {
            get { return _JobLimitsServerTimeoutValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobLimitsServerTimeoutValue);
                _JobLimitsServerTimeoutValue = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean AllwaysRecommendPrinter
        {
            get { return _AllwaysRecommendPrinter; }
            set
            {
                _Changed = _Changed || !Equals(value, _AllwaysRecommendPrinter);
                _AllwaysRecommendPrinter = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual Boolean AllwaysRecommendPrinterEnabled
        {
            get { return _AllwaysRecommendPrinterEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AllwaysRecommendPrinterEnabled);
                _AllwaysRecommendPrinterEnabled = value;
            }
        }

        /// <summary>Persists the settings when they changed: a printer is written to directly.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
        }

        protected override void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
