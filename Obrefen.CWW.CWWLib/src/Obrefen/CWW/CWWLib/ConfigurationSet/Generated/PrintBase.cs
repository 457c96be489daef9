// The generated base of Print (Print.cs), which was not among the files: in the form
// of IPNetworkBase, a backing field and a change-tracking property for each member of IPrintBase,
// and the device load/save hooks the derived class overrides.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery;
using System.CodeDom.Compiler;
using CaldaNex.Utilities;
using System.ServiceModel;
using System.Security.Cryptography;
using MimeZo.Services.API.Client;
using System.Web.Services.Protocols;
using Newtonsoft.Json;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class PrintBase : ConfigSetBase, IPrintBase
    {
        /// <summary>
        /// Dirty flag shared by every property setter below and read by Save. Setters only ever
        /// raise it, and no member of this class lowers it, though a derived class can because it
        /// is protected. Putting a value back to what it was leaves it true.
        /// </summary>
        protected bool _Changed;

        /// <summary>
        /// Leaves every field at its default: bools false, ints 0, both Guid fields Guid.Empty, and
        /// _Changed false. Save therefore writes nothing until some setter receives a value
        /// different from the one stored.
        /// </summary>
        public PrintBase()
        {
        }

        /// <summary>A settings record read by its identity.</summary>
        public PrintBase(System.Guid id)
        {
            // Writes the backing field rather than PrintID, so the identity is stored without
            // raising _Changed. Going through the property, any id other than Guid.Empty would
            // mark the just-created record as changed.
            _PrintID = id;
        }

        /// <summary>The settings record of a policy.</summary>
        public PrintBase(int policyId)
        {
            // Unlike the Guid constructor, this goes through a property setter, so whatever that
            // setter does takes effect; PrintID stays Guid.Empty on this path.
            PolicyID = policyId;
        }
        /// <summary>
        /// Backs IsNew, which is tracked like any setting: changing it from true to false, or back,
        /// raises _Changed just as a setting change does.
        /// </summary>
        protected bool _IsNew;
        /// <summary>
        /// Record identity; Guid.Empty unless given by the Guid constructor or the PrintID setter.
        /// </summary>
        protected Guid _PrintID;
        /// <summary>
        /// From here on the fields come in pairs, a bool ...Enabled followed by its ...Value,
        /// except the lone _WSDID. No setter ties the two halves of a pair together.
        /// </summary>
        protected bool _LPREnabled;
        /// <summary>
        /// Both halves of a pair default to false, so a fresh record reads as Enabled false and
        /// Value false.
        /// </summary>
        protected bool _LPRValue;
        protected bool _LPRPortEnabled;
        /// <summary>
        /// A plain int: nothing in this class checks a range, so negative or very large numbers are
        /// stored as given.
        /// </summary>
        protected int _LPRPortValue;
        protected bool _LPRMaxConnectionsEnabled;
        protected int _LPRMaxConnectionsValue;
        protected bool _LPRPDLSwitchingEnabled;
        protected bool _LPRPDLSwitchingValue;
        protected bool _PlaceTemporaryHoldonWhichJobsEnabled;
        /// <summary>
        /// An int code whose possible values this class neither names nor limits.
        /// </summary>
        protected int _PlaceTemporaryHoldonWhichJobsValue;
        protected bool _PDLBannerPageEnabled;
        protected bool _PDLBannerPageValue;
        protected bool _IPDirectEnabled;
        protected bool _IPDirectValue;
        /// <summary>
        /// The IPDirect settings repeat for P1, P2 and P3 with the same five pairs each (Port,
        /// BiDi, PDLSwitching, MaxConnections, EOJTimeout). Each pair has its own fields, so one
        /// port's values never affect another's.
        /// </summary>
        protected bool _IPDirectP1PortEnabled;
        protected int _IPDirectP1PortValue;
        protected bool _IPDirectP1BiDiEnabled;
        protected bool _IPDirectP1BiDiValue;
        protected bool _IPDirectP1PDLSwitchingEnabled;
        protected bool _IPDirectP1PDLSwitchingValue;
        protected bool _IPDirectP1MaxConnectionsEnabled;
        protected int _IPDirectP1MaxConnectionsValue;
        protected bool _IPDirectP1EOJTimeoutEnabled;
        /// <summary>
        /// No unit is stated or checked. Because 0 is also the default, an explicit zero cannot be
        /// told apart from a value never set.
        /// </summary>
        protected int _IPDirectP1EOJTimeoutValue;
        protected bool _IPDirectP2PortEnabled;
        protected int _IPDirectP2PortValue;
        protected bool _IPDirectP2BiDiEnabled;
        protected bool _IPDirectP2BiDiValue;
        protected bool _IPDirectP2PDLSwitchingEnabled;
        protected bool _IPDirectP2PDLSwitchingValue;
        protected bool _IPDirectP2MaxConnectionsEnabled;
        protected int _IPDirectP2MaxConnectionsValue;
        protected bool _IPDirectP2EOJTimeoutEnabled;
        protected int _IPDirectP2EOJTimeoutValue;
        protected bool _IPDirectP3PortEnabled;
        protected int _IPDirectP3PortValue;
        protected bool _IPDirectP3BiDiEnabled;
        protected bool _IPDirectP3BiDiValue;
        protected bool _IPDirectP3PDLSwitchingEnabled;
        protected bool _IPDirectP3PDLSwitchingValue;
        protected bool _IPDirectP3MaxConnectionsEnabled;
        protected int _IPDirectP3MaxConnectionsValue;
        protected bool _IPDirectP3EOJTimeoutEnabled;
        protected int _IPDirectP3EOJTimeoutValue;
        protected bool _IPPEnabled;
        protected bool _IPPValue;
        protected bool _IPPIdentifyPrinterEnabled;
        protected bool _IPPIdentifyPrinterValue;
        protected bool _RemoteIPPFaxOutLogDisplayEnabled;
        protected bool _RemoteIPPFaxOutLogDisplayValue;
        protected bool _FTPEnabled;
        protected bool _FTPValue;
        protected bool _SFTPFillingEnabled;
        /// <summary>
        /// The only setting whose value type is neither bool, int nor Guid.
        /// </summary>
        protected sftpfilling _SFTPFillingValue;
        /// <summary>
        /// A Guid with no Enabled partner, starting at Guid.Empty; it is tracked and serialized
        /// like the settings around it.
        /// </summary>
        protected Guid _WSDID;
        protected bool _IsPrintFromUSBEnabled;
        /// <summary>
        /// Pairs with _IsPrintFromUSBEnabled in the usual Enabled-then-Value order, even though
        /// both names contain Enabled.
        /// </summary>
        protected bool _IsPrintFromUSBEnabledValue;
        protected bool _USBConnectionModeEnabled;
        /// <summary>
        /// An int code, like the authentication settings below, accepted without a range check.
        /// </summary>
        protected int _USBConnectionModeValue;
        protected bool _PrintTimeOutEnabled;
        protected int _PrintTimeOutValue;
        protected bool _PoweredDuringSleepModeEnabled;
        protected bool _PoweredDuringSleepModeValue;
        protected bool _RequireAuthenticationEnabled;
        /// <summary>
        /// An int rather than a bool, so more than two states can be stored for this setting.
        /// </summary>
        protected int _RequireAuthenticationValue;
        protected bool _ValidationLocationEnabled;
        protected int _ValidationLocationValue;
        protected bool _AuthenticationTypeEnabled;
        /// <summary>
        /// An int code like RequireAuthenticationValue. The two are stored and tracked separately,
        /// and nothing checks that they agree.
        /// </summary>
        protected int _AuthenticationTypeValue;
        protected bool _DefaultServerEnabled;
        protected int _DefaultServerValue;

        /// <summary>
        /// Each property below carries DataMember and XmlAttribute, so the XML serializer writes it
        /// as an attribute rather than a child element. SFTPFillingValue alone uses XmlElement
        /// instead.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            // Every property here is virtual. An override that does not call the base setter skips
            // both the field and the tracking.
            set
            {
                // The comparison has to run before the assignment below. In the other order,
                // Equals would compare the value with itself and never raise the flag.
                _Changed = _Changed || !Equals(value, _IsNew);
                _IsNew = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid PrintID
        {
            get { return _PrintID; }
            set
            {
                // Unlike the Guid constructor, this setter counts an identity change as a change.
                // A fresh record holds Guid.Empty, so Equals(newId, Guid.Empty) is false for any
                // other id and _Changed becomes true.
                _Changed = _Changed || !Equals(value, _PrintID);
                _PrintID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LPREnabled
        {
            get { return _LPREnabled; }
            set
            {
                // object.Equals boxes both bools and compares them by value, so assigning true
                // over true leaves _Changed as it was.
                _Changed = _Changed || !Equals(value, _LPREnabled);
                _LPREnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LPRValue
        {
            get { return _LPRValue; }
            set
            {
                // The setter ignores LPREnabled. The Value can change, and raise _Changed, while
                // its Enabled flag stays false, and the reverse also holds.
                _Changed = _Changed || !Equals(value, _LPRValue);
                _LPRValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LPRPortEnabled
        {
            get { return _LPRPortEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _LPRPortEnabled);
                _LPRPortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int LPRPortValue
        {
            get { return _LPRPortValue; }
            set
            {
                // Trace: the field holds 5 and _Changed is false. Setting 7 gives Equals(7, 5)
                // false, so _Changed becomes true and the field becomes 7. Setting 5 again
                // restores the field, but _Changed stays true, so Save still writes.
                _Changed = _Changed || !Equals(value, _LPRPortValue);
                _LPRPortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LPRMaxConnectionsEnabled
        {
            get { return _LPRMaxConnectionsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _LPRMaxConnectionsEnabled);
                _LPRMaxConnectionsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int LPRMaxConnectionsValue
        {
            get { return _LPRMaxConnectionsValue; }
            set
            {
                // On a fresh record the field is 0, so assigning 0 is not a change: Equals(0, 0)
                // is true and _Changed keeps its value.
                _Changed = _Changed || !Equals(value, _LPRMaxConnectionsValue);
                _LPRMaxConnectionsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LPRPDLSwitchingEnabled
        {
            get { return _LPRPDLSwitchingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _LPRPDLSwitchingEnabled);
                _LPRPDLSwitchingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool LPRPDLSwitchingValue
        {
            get { return _LPRPDLSwitchingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _LPRPDLSwitchingValue);
                _LPRPDLSwitchingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PlaceTemporaryHoldonWhichJobsEnabled
        {
            get { return _PlaceTemporaryHoldonWhichJobsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PlaceTemporaryHoldonWhichJobsEnabled);
                _PlaceTemporaryHoldonWhichJobsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PlaceTemporaryHoldonWhichJobsValue
        {
            get { return _PlaceTemporaryHoldonWhichJobsValue; }
            set
            {
                // Any int is stored, negative ones included, and any value that differs from the
                // stored one raises _Changed.
                _Changed = _Changed || !Equals(value, _PlaceTemporaryHoldonWhichJobsValue);
                _PlaceTemporaryHoldonWhichJobsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PDLBannerPageEnabled
        {
            get { return _PDLBannerPageEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PDLBannerPageEnabled);
                _PDLBannerPageEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PDLBannerPageValue
        {
            get { return _PDLBannerPageValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PDLBannerPageValue);
                _PDLBannerPageValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectEnabled
        {
            get { return _IPDirectEnabled; }
            // The tracking lives only in this setter. Code that writes _IPDirectEnabled directly,
            // as a derived class may, changes the value without raising _Changed.
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectEnabled);
                _IPDirectEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectValue
        {
            get { return _IPDirectValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectValue);
                _IPDirectValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP1PortEnabled
        {
            get { return _IPDirectP1PortEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP1PortEnabled);
                _IPDirectP1PortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPDirectP1PortValue
        {
            get { return _IPDirectP1PortValue; }
            set
            {
                // Setting P1's port to 7 touches only this field. P2's and P3's port fields keep
                // their values and play no part in whether _Changed is raised.
                _Changed = _Changed || !Equals(value, _IPDirectP1PortValue);
                _IPDirectP1PortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP1BiDiEnabled
        {
            get { return _IPDirectP1BiDiEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP1BiDiEnabled);
                _IPDirectP1BiDiEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP1BiDiValue
        {
            get { return _IPDirectP1BiDiValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP1BiDiValue);
                _IPDirectP1BiDiValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP1PDLSwitchingEnabled
        {
            get { return _IPDirectP1PDLSwitchingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP1PDLSwitchingEnabled);
                _IPDirectP1PDLSwitchingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP1PDLSwitchingValue
        {
            get { return _IPDirectP1PDLSwitchingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP1PDLSwitchingValue);
                _IPDirectP1PDLSwitchingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP1MaxConnectionsEnabled
        {
            get { return _IPDirectP1MaxConnectionsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP1MaxConnectionsEnabled);
                _IPDirectP1MaxConnectionsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPDirectP1MaxConnectionsValue
        {
            get { return _IPDirectP1MaxConnectionsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP1MaxConnectionsValue);
                _IPDirectP1MaxConnectionsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP1EOJTimeoutEnabled
        {
            get { return _IPDirectP1EOJTimeoutEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP1EOJTimeoutEnabled);
                _IPDirectP1EOJTimeoutEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPDirectP1EOJTimeoutValue
        {
            get { return _IPDirectP1EOJTimeoutValue; }
            set
            {
                // An int compared by value after boxing: Equals(30, 30) is true, so reassigning
                // the timeout already stored records nothing.
                _Changed = _Changed || !Equals(value, _IPDirectP1EOJTimeoutValue);
                _IPDirectP1EOJTimeoutValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP2PortEnabled
        {
            get { return _IPDirectP2PortEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP2PortEnabled);
                _IPDirectP2PortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPDirectP2PortValue
        {
            get { return _IPDirectP2PortValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP2PortValue);
                _IPDirectP2PortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP2BiDiEnabled
        {
            get { return _IPDirectP2BiDiEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP2BiDiEnabled);
                _IPDirectP2BiDiEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP2BiDiValue
        {
            get { return _IPDirectP2BiDiValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP2BiDiValue);
                _IPDirectP2BiDiValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP2PDLSwitchingEnabled
        {
            get { return _IPDirectP2PDLSwitchingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP2PDLSwitchingEnabled);
                _IPDirectP2PDLSwitchingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP2PDLSwitchingValue
        {
            get { return _IPDirectP2PDLSwitchingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP2PDLSwitchingValue);
                _IPDirectP2PDLSwitchingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP2MaxConnectionsEnabled
        {
            get { return _IPDirectP2MaxConnectionsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP2MaxConnectionsEnabled);
                _IPDirectP2MaxConnectionsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPDirectP2MaxConnectionsValue
        {
            get { return _IPDirectP2MaxConnectionsValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP2MaxConnectionsValue);
                _IPDirectP2MaxConnectionsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP2EOJTimeoutEnabled
        {
            get { return _IPDirectP2EOJTimeoutEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP2EOJTimeoutEnabled);
                _IPDirectP2EOJTimeoutEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPDirectP2EOJTimeoutValue
        {
            get { return _IPDirectP2EOJTimeoutValue; }
            set
            {
                // The left side of || is evaluated first. Once any earlier setter has raised
                // _Changed, this comparison is skipped and only the assignment runs.
                _Changed = _Changed || !Equals(value, _IPDirectP2EOJTimeoutValue);
                _IPDirectP2EOJTimeoutValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP3PortEnabled
        {
            get { return _IPDirectP3PortEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP3PortEnabled);
                _IPDirectP3PortEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPDirectP3PortValue
        {
            get { return _IPDirectP3PortValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP3PortValue);
                _IPDirectP3PortValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP3BiDiEnabled
        {
            get { return _IPDirectP3BiDiEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP3BiDiEnabled);
                _IPDirectP3BiDiEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP3BiDiValue
        {
            get { return _IPDirectP3BiDiValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP3BiDiValue);
                _IPDirectP3BiDiValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP3PDLSwitchingEnabled
        {
            get { return _IPDirectP3PDLSwitchingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP3PDLSwitchingEnabled);
                _IPDirectP3PDLSwitchingEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP3PDLSwitchingValue
        {
            get { return _IPDirectP3PDLSwitchingValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP3PDLSwitchingValue);
                _IPDirectP3PDLSwitchingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP3MaxConnectionsEnabled
        {
            get { return _IPDirectP3MaxConnectionsEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP3MaxConnectionsEnabled);
                _IPDirectP3MaxConnectionsEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPDirectP3MaxConnectionsValue
        {
            get { return _IPDirectP3MaxConnectionsValue; }
            set
            {
                // No bound is checked. P3's value is independent of LPRMaxConnectionsValue and of
                // the other ports' counts.
                _Changed = _Changed || !Equals(value, _IPDirectP3MaxConnectionsValue);
                _IPDirectP3MaxConnectionsValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPDirectP3EOJTimeoutEnabled
        {
            get { return _IPDirectP3EOJTimeoutEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPDirectP3EOJTimeoutEnabled);
                _IPDirectP3EOJTimeoutEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int IPDirectP3EOJTimeoutValue
        {
            get { return _IPDirectP3EOJTimeoutValue; }
            set
            {
                // The last per-port setting, so P1 through P3 hold fifteen pairs in all, each
                // compared on its own.
                _Changed = _Changed || !Equals(value, _IPDirectP3EOJTimeoutValue);
                _IPDirectP3EOJTimeoutValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPPEnabled
        {
            get { return _IPPEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPPEnabled);
                _IPPEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPPValue
        {
            get { return _IPPValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPPValue);
                _IPPValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPPIdentifyPrinterEnabled
        {
            get { return _IPPIdentifyPrinterEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPPIdentifyPrinterEnabled);
                _IPPIdentifyPrinterEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IPPIdentifyPrinterValue
        {
            get { return _IPPIdentifyPrinterValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _IPPIdentifyPrinterValue);
                _IPPIdentifyPrinterValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool RemoteIPPFaxOutLogDisplayEnabled
        {
            get { return _RemoteIPPFaxOutLogDisplayEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _RemoteIPPFaxOutLogDisplayEnabled);
                _RemoteIPPFaxOutLogDisplayEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool RemoteIPPFaxOutLogDisplayValue
        {
            get { return _RemoteIPPFaxOutLogDisplayValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _RemoteIPPFaxOutLogDisplayValue);
                _RemoteIPPFaxOutLogDisplayValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FTPEnabled
        {
            get { return _FTPEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _FTPEnabled);
                _FTPEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool FTPValue
        {
            get { return _FTPValue; }
            set
            {
                // With only two states, toggling this twice returns the setting to its starting
                // value, yet _Changed stays true.
                _Changed = _Changed || !Equals(value, _FTPValue);
                _FTPValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool SFTPFillingEnabled
        {
            get { return _SFTPFillingEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _SFTPFillingEnabled);
                _SFTPFillingEnabled = value;
            }
        }

        /// <summary>
        /// XmlElement makes the XML serializer write this value as a child element. XmlAttribute
        /// accepts only simple types, so it would fail for a complex type.
        /// </summary>
        [DataMember]
        [XmlElement]
        public virtual sftpfilling SFTPFillingValue
        {
            get { return _SFTPFillingValue; }
            set
            {
                // object.Equals handles null first and then defers to the type's own Equals. If
                // sftpfilling is a reference type, null over null is no change and null over an
                // instance is a change. If that type is a class without an Equals override, a
                // distinct instance with equal contents still counts as a change, and editing the
                // instance the getter returns goes around this setter entirely.
                _Changed = _Changed || !Equals(value, _SFTPFillingValue);
                _SFTPFillingValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual Guid WSDID
        {
            get { return _WSDID; }
            set
            {
                // Guids compare by value, so assigning a Guid equal to the stored one, Guid.Empty
                // over Guid.Empty included, records nothing.
                _Changed = _Changed || !Equals(value, _WSDID);
                _WSDID = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IsPrintFromUSBEnabled
        {
            get { return _IsPrintFromUSBEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _IsPrintFromUSBEnabled);
                _IsPrintFromUSBEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool IsPrintFromUSBEnabledValue
        {
            get { return _IsPrintFromUSBEnabledValue; }
            set
            {
                // A bool like the other Values despite the Enabled in its name. It is compared and
                // stored independently of IsPrintFromUSBEnabled.
                _Changed = _Changed || !Equals(value, _IsPrintFromUSBEnabledValue);
                _IsPrintFromUSBEnabledValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool USBConnectionModeEnabled
        {
            get { return _USBConnectionModeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _USBConnectionModeEnabled);
                _USBConnectionModeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int USBConnectionModeValue
        {
            get { return _USBConnectionModeValue; }
            set
            {
                // An int mode code, stored unchecked; assigning the mode already stored leaves
                // _Changed untouched.
                _Changed = _Changed || !Equals(value, _USBConnectionModeValue);
                _USBConnectionModeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PrintTimeOutEnabled
        {
            get { return _PrintTimeOutEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrintTimeOutEnabled);
                _PrintTimeOutEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int PrintTimeOutValue
        {
            get { return _PrintTimeOutValue; }
            set
            {
                // No unit or bound is checked; a negative timeout is stored and tracked like any
                // other int.
                _Changed = _Changed || !Equals(value, _PrintTimeOutValue);
                _PrintTimeOutValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PoweredDuringSleepModeEnabled
        {
            get { return _PoweredDuringSleepModeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PoweredDuringSleepModeEnabled);
                _PoweredDuringSleepModeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PoweredDuringSleepModeValue
        {
            get { return _PoweredDuringSleepModeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _PoweredDuringSleepModeValue);
                _PoweredDuringSleepModeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool RequireAuthenticationEnabled
        {
            get { return _RequireAuthenticationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _RequireAuthenticationEnabled);
                _RequireAuthenticationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int RequireAuthenticationValue
        {
            get { return _RequireAuthenticationValue; }
            set
            {
                // An int, not a bool: 2 is as storable as 0 or 1, and changing 1 to 2 raises
                // _Changed.
                _Changed = _Changed || !Equals(value, _RequireAuthenticationValue);
                _RequireAuthenticationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool ValidationLocationEnabled
        {
            get { return _ValidationLocationEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidationLocationEnabled);
                _ValidationLocationEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int ValidationLocationValue
        {
            get { return _ValidationLocationValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _ValidationLocationValue);
                _ValidationLocationValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool AuthenticationTypeEnabled
        {
            get { return _AuthenticationTypeEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthenticationTypeEnabled);
                _AuthenticationTypeEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int AuthenticationTypeValue
        {
            get { return _AuthenticationTypeValue; }
            set
            {
                _Changed = _Changed || !Equals(value, _AuthenticationTypeValue);
                _AuthenticationTypeValue = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool DefaultServerEnabled
        {
            get { return _DefaultServerEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _DefaultServerEnabled);
                _DefaultServerEnabled = value;
            }
        }

        [DataMember]
        [XmlAttribute]
        public virtual int DefaultServerValue
        {
            get { return _DefaultServerValue; }
            set
            {
                // The last tracked setting. Like the others, it can be overwritten many times
                // between saves, and only the value held when Save runs is there for SaveToDevice
                // to read.
                _Changed = _Changed || !Equals(value, _DefaultServerValue);
                _DefaultServerValue = value;
            }
        }

        /// <summary>Persists the settings when they changed: a printer is written to directly.</summary>
        public override void Save()
        {
            // Both conditions must hold: an unchanged record and a record that is not a printer
            // are skipped alike. With &&, IsPrinter is read only when _Changed is true. _Changed
            // is not cleared here, so a second Save after a write calls SaveToDevice again.
            if (_Changed && IsPrinter)
                SaveToDevice();
        }

        /// <summary>
        /// This empty override replaces the base loading with nothing, so loading happens only if a
        /// derived class overrides it. A loader that assigns through the properties raises _Changed
        /// for each differing value, so the next Save writes those values back. Assigning the
        /// fields directly, as the Guid constructor does, avoids that.
        /// </summary>
        protected override void LoadFromDevice()
        {
        }

        /// <summary>
        /// Empty here, and Save is its only caller in this class, so Save has no effect on a device
        /// unless a derived class overrides this. It leaves _Changed set.
        /// </summary>
        protected virtual void SaveToDevice()
        {
        }
    }
}
