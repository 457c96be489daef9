// The generated base of Authentication (Authentication.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IAuthenticationBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class AuthenticationBase : ConfigSetBase, IAuthenticationBase
    {
        protected bool _Changed;

        public AuthenticationBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public AuthenticationBase(System.Guid id)
        {
            _AuthenticationID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public AuthenticationBase(int policyId)
        {
            PolicyID = policyId;
        }
        protected bool _IsNew;
        protected System.Guid _AuthenticationID;
        protected bool _DeviceInterfaceAuthEnabled;
        protected int _DeviceInterfaceAuthValue;
        protected bool _WebInterfaceAuthEnabled;
        protected int _WebInterfaceAuthValue;
        protected bool _AuthorizationEnabled;
        protected int _AuthorizationValue;
        protected bool _PersonalizationEnabled;
        protected bool _PersonalizationValue;
        protected bool _USBCardReaderDetectionEnabled;
        protected bool _USBCardReaderDetectionValue;
        protected bool _AuthTypeEnabled;
        protected int _AuthType;
        protected int _NumOfServers;
        protected System.Guid _PrimaryServerID;
        protected System.Guid _AlternateServer1ID;
        protected System.Guid _AlternateServer2ID;
        protected System.Guid _AlternateServer3ID;
        protected System.Guid _AlternateServer4ID;
        protected System.Guid _AlternateServer5ID;
        protected System.Guid _AlternateServer6ID;
        protected System.Guid _AlternateServer7ID;
        protected System.Guid _AlternateServer8ID;
        protected bool _CopyEnabled;
        protected int _CopyValue;
        protected bool _NetworkScanningEnabled;
        protected int _NetworkScanningValue;
        protected bool _EmailEnabled;
        protected int _EmailValue;
        protected bool _InternetFaxEnabled;
        protected int _InternetFaxValue;
        protected bool _EmbeddedFaxEnabled;
        protected int _EmbeddedFaxValue;
        protected bool _SaveJobReprintEnabled;
        protected int _SaveJobReprintValue;
        protected bool _ReprintSavedJobsEnabled;
        protected int _ReprintSavedJobsValue;
        protected bool _CustomServicesEnabled;
        protected int _CustomServicesValue;
        protected bool _IDCardCopyEnabled;
        protected int _IDCardCopyValue;
        protected bool _ServicesPathwayEnabled;
        protected int _ServicesPathwayValue;
        protected bool _JobStatusPathwayEnabled;
        protected int _JobStatusPathwayValue;
        protected bool _MachineStatusPathwayEnabled;
        protected int _MachineStatusPathwayValue;
        protected System.Guid _ServiceAccessID;
        protected System.Guid _UserPermissionsID;
        protected bool _ColorCopyEnabled;
        protected int _ColorCopyValue;
        protected bool _LocalUIToolsAndCWISPropsEnabled;
        protected int _LocalUIToolsAndCWISPropsValue;
        protected bool _SecurityPresetEnabled;
        protected int _SecurityPresetValue;
        protected bool _WindowsTitleEnabled;
        protected string _WindowsTitleValue;
        protected bool _InstructionalTextEnabled;
        protected string _InstructionalTextValue;
        protected bool _ALWorkFlowsSettingsEnabled;
        protected TRiState1 _ALWorkFlowsSettingsValue;
        protected bool _ALSuggestionsForUserEnabled;
        protected TRiState1 _ALSuggestionsForUserValue;
        protected bool _ALWalkupScreenEnabled;
        protected TRiState1 _ALWalkupScreenValue;
        protected bool _ALOriginalsDetectedEnabled;
        protected TRiState1 _ALOriginalsDetectedValue;
        protected bool _ALEmailAndScanDefaultEnabled;
        protected TRiState1 _ALEmailAndScanDefaultValue;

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
        public virtual System.Guid AuthenticationID
        {
            get { return _AuthenticationID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthenticationID);
                _AuthenticationID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DeviceInterfaceAuthEnabled
        {
            get { return _DeviceInterfaceAuthEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DeviceInterfaceAuthEnabled);
                _DeviceInterfaceAuthEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DeviceInterfaceAuthValue
        {
            get { return _DeviceInterfaceAuthValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _DeviceInterfaceAuthValue);
                _DeviceInterfaceAuthValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool WebInterfaceAuthEnabled
        {
            get { return _WebInterfaceAuthEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _WebInterfaceAuthEnabled);
                _WebInterfaceAuthEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int WebInterfaceAuthValue
        {
            get { return _WebInterfaceAuthValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _WebInterfaceAuthValue);
                _WebInterfaceAuthValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AuthorizationEnabled
        {
            get { return _AuthorizationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthorizationEnabled);
                _AuthorizationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int AuthorizationValue
        {
            get { return _AuthorizationValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthorizationValue);
                _AuthorizationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PersonalizationEnabled
        {
            get { return _PersonalizationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PersonalizationEnabled);
                _PersonalizationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PersonalizationValue
        {
            get { return _PersonalizationValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PersonalizationValue);
                _PersonalizationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool USBCardReaderDetectionEnabled
        {
            get { return _USBCardReaderDetectionEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _USBCardReaderDetectionEnabled);
                _USBCardReaderDetectionEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool USBCardReaderDetectionValue
        {
            get { return _USBCardReaderDetectionValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _USBCardReaderDetectionValue);
                _USBCardReaderDetectionValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AuthTypeEnabled
        {
            get { return _AuthTypeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthTypeEnabled);
                _AuthTypeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int AuthType
        {
            get { return _AuthType; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthType);
                _AuthType = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int NumOfServers
        {
            get { return _NumOfServers; }
            set
            {
                _Changed = _Changed || !Equals(value, _NumOfServers);
                _NumOfServers = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid PrimaryServerID
        {
            get { return _PrimaryServerID; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrimaryServerID);
                _PrimaryServerID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AlternateServer1ID
        {
            get { return _AlternateServer1ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AlternateServer1ID);
                _AlternateServer1ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AlternateServer2ID
        {
            get { return _AlternateServer2ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AlternateServer2ID);
                _AlternateServer2ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AlternateServer3ID
        {
            get { return _AlternateServer3ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AlternateServer3ID);
                _AlternateServer3ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AlternateServer4ID
        {
            get { return _AlternateServer4ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AlternateServer4ID);
                _AlternateServer4ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AlternateServer5ID
        {
            get { return _AlternateServer5ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AlternateServer5ID);
                _AlternateServer5ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AlternateServer6ID
        {
            get { return _AlternateServer6ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AlternateServer6ID);
                _AlternateServer6ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AlternateServer7ID
        {
            get { return _AlternateServer7ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AlternateServer7ID);
                _AlternateServer7ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid AlternateServer8ID
        {
            get { return _AlternateServer8ID; }
            set
            {
                _Changed = _Changed || !Equals(value, _AlternateServer8ID);
                _AlternateServer8ID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CopyEnabled
        {
            get { return _CopyEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _CopyEnabled);
                _CopyEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int CopyValue
        {
            get { return _CopyValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _CopyValue);
                _CopyValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool NetworkScanningEnabled
        {
            get { return _NetworkScanningEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _NetworkScanningEnabled);
                _NetworkScanningEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int NetworkScanningValue
        {
            get { return _NetworkScanningValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _NetworkScanningValue);
                _NetworkScanningValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmailEnabled
        {
            get { return _EmailEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailEnabled);
                _EmailEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EmailValue
        {
            get { return _EmailValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmailValue);
                _EmailValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool InternetFaxEnabled
        {
            get { return _InternetFaxEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _InternetFaxEnabled);
                _InternetFaxEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int InternetFaxValue
        {
            get { return _InternetFaxValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _InternetFaxValue);
                _InternetFaxValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool EmbeddedFaxEnabled
        {
            get { return _EmbeddedFaxEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmbeddedFaxEnabled);
                _EmbeddedFaxEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int EmbeddedFaxValue
        {
            get { return _EmbeddedFaxValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _EmbeddedFaxValue);
                _EmbeddedFaxValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SaveJobReprintEnabled
        {
            get { return _SaveJobReprintEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SaveJobReprintEnabled);
                _SaveJobReprintEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SaveJobReprintValue
        {
            get { return _SaveJobReprintValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SaveJobReprintValue);
                _SaveJobReprintValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ReprintSavedJobsEnabled
        {
            get { return _ReprintSavedJobsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ReprintSavedJobsEnabled);
                _ReprintSavedJobsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ReprintSavedJobsValue
        {
            get { return _ReprintSavedJobsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ReprintSavedJobsValue);
                _ReprintSavedJobsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool CustomServicesEnabled
        {
            get { return _CustomServicesEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _CustomServicesEnabled);
                _CustomServicesEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int CustomServicesValue
        {
            get { return _CustomServicesValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _CustomServicesValue);
                _CustomServicesValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IDCardCopyEnabled
        {
            get { return _IDCardCopyEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IDCardCopyEnabled);
                _IDCardCopyEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IDCardCopyValue
        {
            get { return _IDCardCopyValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IDCardCopyValue);
                _IDCardCopyValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ServicesPathwayEnabled
        {
            get { return _ServicesPathwayEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ServicesPathwayEnabled);
                _ServicesPathwayEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ServicesPathwayValue
        {
            get { return _ServicesPathwayValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ServicesPathwayValue);
                _ServicesPathwayValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool JobStatusPathwayEnabled
        {
            get { return _JobStatusPathwayEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobStatusPathwayEnabled);
                _JobStatusPathwayEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int JobStatusPathwayValue
        {
            get { return _JobStatusPathwayValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _JobStatusPathwayValue);
                _JobStatusPathwayValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool MachineStatusPathwayEnabled
        {
            get { return _MachineStatusPathwayEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _MachineStatusPathwayEnabled);
                _MachineStatusPathwayEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int MachineStatusPathwayValue
        {
            get { return _MachineStatusPathwayValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _MachineStatusPathwayValue);
                _MachineStatusPathwayValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid ServiceAccessID
        {
            get { return _ServiceAccessID; }
            set
            {
                _Changed = _Changed || !Equals(value, _ServiceAccessID);
                _ServiceAccessID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual System.Guid UserPermissionsID
        {
            get { return _UserPermissionsID; }
            set
            {
                _Changed = _Changed || !Equals(value, _UserPermissionsID);
                _UserPermissionsID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ColorCopyEnabled
        {
            get { return _ColorCopyEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ColorCopyEnabled);
                _ColorCopyEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ColorCopyValue
        {
            get { return _ColorCopyValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ColorCopyValue);
                _ColorCopyValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LocalUIToolsAndCWISPropsEnabled
        {
            get { return _LocalUIToolsAndCWISPropsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _LocalUIToolsAndCWISPropsEnabled);
                _LocalUIToolsAndCWISPropsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int LocalUIToolsAndCWISPropsValue
        {
            get { return _LocalUIToolsAndCWISPropsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _LocalUIToolsAndCWISPropsValue);
                _LocalUIToolsAndCWISPropsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SecurityPresetEnabled
        {
            get { return _SecurityPresetEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SecurityPresetEnabled);
                _SecurityPresetEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int SecurityPresetValue
        {
            get { return _SecurityPresetValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _SecurityPresetValue);
                _SecurityPresetValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool WindowsTitleEnabled
        {
            get { return _WindowsTitleEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _WindowsTitleEnabled);
                _WindowsTitleEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string WindowsTitleValue
        {
            get { return _WindowsTitleValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _WindowsTitleValue);
                _WindowsTitleValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool InstructionalTextEnabled
        {
            get { return _InstructionalTextEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _InstructionalTextEnabled);
                _InstructionalTextEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual string InstructionalTextValue
        {
            get { return _InstructionalTextValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _InstructionalTextValue);
                _InstructionalTextValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ALWorkFlowsSettingsEnabled
        {
            get { return _ALWorkFlowsSettingsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALWorkFlowsSettingsEnabled);
                _ALWorkFlowsSettingsEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual TRiState1 ALWorkFlowsSettingsValue
        {
            get { return _ALWorkFlowsSettingsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALWorkFlowsSettingsValue);
                _ALWorkFlowsSettingsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ALSuggestionsForUserEnabled
        {
            get { return _ALSuggestionsForUserEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALSuggestionsForUserEnabled);
                _ALSuggestionsForUserEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual TRiState1 ALSuggestionsForUserValue
        {
            get { return _ALSuggestionsForUserValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALSuggestionsForUserValue);
                _ALSuggestionsForUserValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ALWalkupScreenEnabled
        {
            get { return _ALWalkupScreenEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALWalkupScreenEnabled);
                _ALWalkupScreenEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual TRiState1 ALWalkupScreenValue
        {
            get { return _ALWalkupScreenValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALWalkupScreenValue);
                _ALWalkupScreenValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ALOriginalsDetectedEnabled
        {
            get { return _ALOriginalsDetectedEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALOriginalsDetectedEnabled);
                _ALOriginalsDetectedEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual TRiState1 ALOriginalsDetectedValue
        {
            get { return _ALOriginalsDetectedValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALOriginalsDetectedValue);
                _ALOriginalsDetectedValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ALEmailAndScanDefaultEnabled
        {
            get { return _ALEmailAndScanDefaultEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALEmailAndScanDefaultEnabled);
                _ALEmailAndScanDefaultEnabled = value;
            }
        }

        [DataMember]
        [XmlElement]
        public virtual TRiState1 ALEmailAndScanDefaultValue
        {
            get { return _ALEmailAndScanDefaultValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ALEmailAndScanDefaultValue);
                _ALEmailAndScanDefaultValue = value;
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
