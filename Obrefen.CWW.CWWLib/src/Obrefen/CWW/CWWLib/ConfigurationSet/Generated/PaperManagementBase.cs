// The generated base of PaperManagement (PaperManagement.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of the settings its callers use,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;
using System.Xml;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    public partial class PaperManagementBase : ConfigSetBase
    {
        protected bool _Changed;

        public PaperManagementBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public PaperManagementBase(System.Guid id)
        {
            _PaperManagementID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public PaperManagementBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected Guid _PaperManagementID;
        protected bool _PaperTypeEnabled;
        protected int _PaperTypeValue;
        protected bool _PaperColorEnabled;
        protected int _PaperColorValue;
        protected bool _EnableNearestMatchEnabled;
        protected int _EnableNearestMatchValue;
        protected bool _EnableReplaceEnabled;
        protected int _EnableReplaceValue;
        protected bool _InchesorMetricEnabled;
        protected int _InchesorMetricValue;
        protected bool _TrayTypeEnabled1;
        protected int _TrayType1;
        protected bool _TrayTypeEnabled2;
        protected int _TrayType2;
        protected bool _TrayTypeEnabled3;
        protected int _TrayType3;
        protected bool _TrayTypeEnabled4;
        protected int _TrayType4;
        protected bool _TrayTypeEnabled5;
        protected int _TrayType5;
        protected bool _TrayTypeEnabled6;
        protected int _TrayType6;
        protected bool _EnableAutoSelectionEnabled1;
        protected int _EnableAutoSelection1;
        protected bool _EnableAutoSelectionEnabled2;
        protected int _EnableAutoSelection2;
        protected bool _EnableAutoSelectionEnabled3;
        protected int _EnableAutoSelection3;
        protected bool _EnableAutoSelectionEnabled4;
        protected int _EnableAutoSelection4;
        protected bool _EnableAutoSelectionEnabled5;
        protected int _EnableAutoSelection5;
        protected bool _EnableAutoSelectionEnabled6;
        protected int _EnableAutoSelection6;
        protected bool _PriorityEnabled1;
        protected int _Priority1;
        protected bool _PriorityEnabled2;
        protected int _Priority2;
        protected bool _PriorityEnabled3;
        protected int _Priority3;
        protected bool _PriorityEnabled4;
        protected int _Priority4;
        protected bool _PriorityEnabled5;
        protected int _Priority5;
        protected bool _PriorityEnabled6;
        protected int _Priority6;
        protected bool _PaperSizeEnabled1;
        protected int _PaperSize1;
        protected bool _PaperSizeEnabled2;
        protected int _PaperSize2;
        protected bool _PaperSizeEnabled3;
        protected int _PaperSize3;
        protected bool _PaperSizeEnabled4;
        protected int _PaperSize4;
        protected bool _PaperSizeEnabled5;
        protected int _PaperSize5;
        protected bool _PaperSizeEnabled6;
        protected int _PaperSize6;
        protected bool _PaperTypeEnabled1;
        protected int _PaperType1;
        protected bool _PaperTypeEnabled2;
        protected int _PaperType2;
        protected bool _PaperTypeEnabled3;
        protected int _PaperType3;
        protected bool _PaperTypeEnabled4;
        protected int _PaperType4;
        protected bool _PaperTypeEnabled5;
        protected int _PaperType5;
        protected bool _PaperTypeEnabled6;
        protected int _PaperType6;
        protected bool _PaperColorEnabled1;
        protected int _PaperColor1;
        protected bool _PaperColorEnabled2;
        protected int _PaperColor2;
        protected bool _PaperColorEnabled3;
        protected int _PaperColor3;
        protected bool _PaperColorEnabled4;
        protected int _PaperColor4;
        protected bool _PaperColorEnabled5;
        protected int _PaperColor5;
        protected bool _PaperColorEnabled6;
        protected int _PaperColor6;
        protected bool _GlobalPaperPreferencesEnabled;
        protected int _GlobalPaperPreferencesValue;

        [DataMember]
        [XmlAttribute]
        public virtual bool IsNew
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
        public virtual Guid PaperManagementID
        {
            get { return _PaperManagementID; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperManagementID);
                _PaperManagementID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperTypeEnabled
        {
            get { return _PaperTypeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperTypeEnabled);
                _PaperTypeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperTypeValue
        {
            get { return _PaperTypeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperTypeValue);
                _PaperTypeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperColorEnabled
        {
            get { return _PaperColorEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColorEnabled);
                _PaperColorEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperColorValue
        {
            get { return _PaperColorValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColorValue);
                _PaperColorValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableNearestMatchEnabled
        {
            get { return _EnableNearestMatchEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableNearestMatchEnabled);
                _EnableNearestMatchEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EnableNearestMatchValue
        {
            get { return _EnableNearestMatchValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableNearestMatchValue);
                _EnableNearestMatchValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableReplaceEnabled
        {
            get { return _EnableReplaceEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableReplaceEnabled);
                _EnableReplaceEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EnableReplaceValue
        {
            get { return _EnableReplaceValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableReplaceValue);
                _EnableReplaceValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool InchesorMetricEnabled
        {
            get { return _InchesorMetricEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _InchesorMetricEnabled);
                _InchesorMetricEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int InchesorMetricValue
        {
            get { return _InchesorMetricValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _InchesorMetricValue);
                _InchesorMetricValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TrayTypeEnabled1
        {
            get { return _TrayTypeEnabled1; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayTypeEnabled1);
                _TrayTypeEnabled1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TrayType1
        {
            get { return _TrayType1; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayType1);
                _TrayType1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TrayTypeEnabled2
        {
            get { return _TrayTypeEnabled2; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayTypeEnabled2);
                _TrayTypeEnabled2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TrayType2
        {
            get { return _TrayType2; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayType2);
                _TrayType2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TrayTypeEnabled3
        {
            get { return _TrayTypeEnabled3; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayTypeEnabled3);
                _TrayTypeEnabled3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TrayType3
        {
            get { return _TrayType3; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayType3);
                _TrayType3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TrayTypeEnabled4
        {
            get { return _TrayTypeEnabled4; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayTypeEnabled4);
                _TrayTypeEnabled4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TrayType4
        {
            get { return _TrayType4; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayType4);
                _TrayType4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TrayTypeEnabled5
        {
            get { return _TrayTypeEnabled5; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayTypeEnabled5);
                _TrayTypeEnabled5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TrayType5
        {
            get { return _TrayType5; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayType5);
                _TrayType5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool TrayTypeEnabled6
        {
            get { return _TrayTypeEnabled6; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayTypeEnabled6);
                _TrayTypeEnabled6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int TrayType6
        {
            get { return _TrayType6; }
            set
            {
                _Changed = _Changed || !Equals(value, _TrayType6);
                _TrayType6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableAutoSelectionEnabled1
        {
            get { return _EnableAutoSelectionEnabled1; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelectionEnabled1);
                _EnableAutoSelectionEnabled1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EnableAutoSelection1
        {
            get { return _EnableAutoSelection1; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelection1);
                _EnableAutoSelection1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableAutoSelectionEnabled2
        {
            get { return _EnableAutoSelectionEnabled2; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelectionEnabled2);
                _EnableAutoSelectionEnabled2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EnableAutoSelection2
        {
            get { return _EnableAutoSelection2; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelection2);
                _EnableAutoSelection2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableAutoSelectionEnabled3
        {
            get { return _EnableAutoSelectionEnabled3; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelectionEnabled3);
                _EnableAutoSelectionEnabled3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EnableAutoSelection3
        {
            get { return _EnableAutoSelection3; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelection3);
                _EnableAutoSelection3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableAutoSelectionEnabled4
        {
            get { return _EnableAutoSelectionEnabled4; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelectionEnabled4);
                _EnableAutoSelectionEnabled4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EnableAutoSelection4
        {
            get { return _EnableAutoSelection4; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelection4);
                _EnableAutoSelection4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableAutoSelectionEnabled5
        {
            get { return _EnableAutoSelectionEnabled5; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelectionEnabled5);
                _EnableAutoSelectionEnabled5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EnableAutoSelection5
        {
            get { return _EnableAutoSelection5; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelection5);
                _EnableAutoSelection5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EnableAutoSelectionEnabled6
        {
            get { return _EnableAutoSelectionEnabled6; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelectionEnabled6);
                _EnableAutoSelectionEnabled6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EnableAutoSelection6
        {
            get { return _EnableAutoSelection6; }
            set
            {
                _Changed = _Changed || !Equals(value, _EnableAutoSelection6);
                _EnableAutoSelection6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PriorityEnabled1
        {
            get { return _PriorityEnabled1; }
            set
            {
                _Changed = _Changed || !Equals(value, _PriorityEnabled1);
                _PriorityEnabled1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Priority1
        {
            get { return _Priority1; }
            set
            {
                _Changed = _Changed || !Equals(value, _Priority1);
                _Priority1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PriorityEnabled2
        {
            get { return _PriorityEnabled2; }
            set
            {
                _Changed = _Changed || !Equals(value, _PriorityEnabled2);
                _PriorityEnabled2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Priority2
        {
            get { return _Priority2; }
            set
            {
                _Changed = _Changed || !Equals(value, _Priority2);
                _Priority2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PriorityEnabled3
        {
            get { return _PriorityEnabled3; }
            set
            {
                _Changed = _Changed || !Equals(value, _PriorityEnabled3);
                _PriorityEnabled3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Priority3
        {
            get { return _Priority3; }
            set
            {
                _Changed = _Changed || !Equals(value, _Priority3);
                _Priority3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PriorityEnabled4
        {
            get { return _PriorityEnabled4; }
            set
            {
                _Changed = _Changed || !Equals(value, _PriorityEnabled4);
                _PriorityEnabled4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Priority4
        {
            get { return _Priority4; }
            set
            {
                _Changed = _Changed || !Equals(value, _Priority4);
                _Priority4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PriorityEnabled5
        {
            get { return _PriorityEnabled5; }
            set
            {
                _Changed = _Changed || !Equals(value, _PriorityEnabled5);
                _PriorityEnabled5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Priority5
        {
            get { return _Priority5; }
            set
            {
                _Changed = _Changed || !Equals(value, _Priority5);
                _Priority5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PriorityEnabled6
        {
            get { return _PriorityEnabled6; }
            set
            {
                _Changed = _Changed || !Equals(value, _PriorityEnabled6);
                _PriorityEnabled6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int Priority6
        {
            get { return _Priority6; }
            set
            {
                _Changed = _Changed || !Equals(value, _Priority6);
                _Priority6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperSizeEnabled1
        {
            get { return _PaperSizeEnabled1; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSizeEnabled1);
                _PaperSizeEnabled1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperSize1
        {
            get { return _PaperSize1; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSize1);
                _PaperSize1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperSizeEnabled2
        {
            get { return _PaperSizeEnabled2; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSizeEnabled2);
                _PaperSizeEnabled2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperSize2
        {
            get { return _PaperSize2; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSize2);
                _PaperSize2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperSizeEnabled3
        {
            get { return _PaperSizeEnabled3; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSizeEnabled3);
                _PaperSizeEnabled3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperSize3
        {
            get { return _PaperSize3; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSize3);
                _PaperSize3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperSizeEnabled4
        {
            get { return _PaperSizeEnabled4; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSizeEnabled4);
                _PaperSizeEnabled4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperSize4
        {
            get { return _PaperSize4; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSize4);
                _PaperSize4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperSizeEnabled5
        {
            get { return _PaperSizeEnabled5; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSizeEnabled5);
                _PaperSizeEnabled5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperSize5
        {
            get { return _PaperSize5; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSize5);
                _PaperSize5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperSizeEnabled6
        {
            get { return _PaperSizeEnabled6; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSizeEnabled6);
                _PaperSizeEnabled6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperSize6
        {
            get { return _PaperSize6; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperSize6);
                _PaperSize6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperTypeEnabled1
        {
            get { return _PaperTypeEnabled1; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperTypeEnabled1);
                _PaperTypeEnabled1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperType1
        {
            get { return _PaperType1; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperType1);
                _PaperType1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperTypeEnabled2
        {
            get { return _PaperTypeEnabled2; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperTypeEnabled2);
                _PaperTypeEnabled2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperType2
        {
            get { return _PaperType2; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperType2);
                _PaperType2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperTypeEnabled3
        {
            get { return _PaperTypeEnabled3; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperTypeEnabled3);
                _PaperTypeEnabled3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperType3
        {
            get { return _PaperType3; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperType3);
                _PaperType3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperTypeEnabled4
        {
            get { return _PaperTypeEnabled4; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperTypeEnabled4);
                _PaperTypeEnabled4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperType4
        {
            get { return _PaperType4; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperType4);
                _PaperType4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperTypeEnabled5
        {
            get { return _PaperTypeEnabled5; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperTypeEnabled5);
                _PaperTypeEnabled5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperType5
        {
            get { return _PaperType5; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperType5);
                _PaperType5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperTypeEnabled6
        {
            get { return _PaperTypeEnabled6; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperTypeEnabled6);
                _PaperTypeEnabled6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperType6
        {
            get { return _PaperType6; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperType6);
                _PaperType6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperColorEnabled1
        {
            get { return _PaperColorEnabled1; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColorEnabled1);
                _PaperColorEnabled1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperColor1
        {
            get { return _PaperColor1; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColor1);
                _PaperColor1 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperColorEnabled2
        {
            get { return _PaperColorEnabled2; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColorEnabled2);
                _PaperColorEnabled2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperColor2
        {
            get { return _PaperColor2; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColor2);
                _PaperColor2 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperColorEnabled3
        {
            get { return _PaperColorEnabled3; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColorEnabled3);
                _PaperColorEnabled3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperColor3
        {
            get { return _PaperColor3; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColor3);
                _PaperColor3 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperColorEnabled4
        {
            get { return _PaperColorEnabled4; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColorEnabled4);
                _PaperColorEnabled4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperColor4
        {
            get { return _PaperColor4; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColor4);
                _PaperColor4 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperColorEnabled5
        {
            get { return _PaperColorEnabled5; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColorEnabled5);
                _PaperColorEnabled5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperColor5
        {
            get { return _PaperColor5; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColor5);
                _PaperColor5 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PaperColorEnabled6
        {
            get { return _PaperColorEnabled6; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColorEnabled6);
                _PaperColorEnabled6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PaperColor6
        {
            get { return _PaperColor6; }
            set
            {
                _Changed = _Changed || !Equals(value, _PaperColor6);
                _PaperColor6 = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool GlobalPaperPreferencesEnabled
        {
            get { return _GlobalPaperPreferencesEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _GlobalPaperPreferencesEnabled);
                _GlobalPaperPreferencesEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int GlobalPaperPreferencesValue
        {
            get { return _GlobalPaperPreferencesValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _GlobalPaperPreferencesValue);
                _GlobalPaperPreferencesValue = value;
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
