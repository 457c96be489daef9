// CWWLib's Multinational primitive (not among the files), written from its callers: written to the device by PrinterDefaultManager.MultinationalUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>Generated-style base of Multinational: a backing field and a change-tracking property per setting.</summary>
    public class MultinationalBase : ConfigSetBase
    {
        protected bool _Changed;

        public MultinationalBase() { }

        public MultinationalBase(Guid id)
        {
            _MultinationalID = id;
        }

        public MultinationalBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected Guid _MultinationalID;
        [DataMember]
        public virtual Guid MultinationalID
        {
            get { return _MultinationalID; }
            set { _Changed = _Changed || !Equals(value, _MultinationalID); _MultinationalID = value; }
        }

        protected bool _ConsoleLanguageEnabled;
        [DataMember]
        public virtual bool ConsoleLanguageEnabled
        {
            get { return _ConsoleLanguageEnabled; }
            set { _Changed = _Changed || !Equals(value, _ConsoleLanguageEnabled); _ConsoleLanguageEnabled = value; }
        }

        protected string _ConsoleLanguageValue = "";
        [DataMember]
        public virtual string ConsoleLanguageValue
        {
            get { return _ConsoleLanguageValue; }
            set { _Changed = _Changed || !Equals(value, _ConsoleLanguageValue); _ConsoleLanguageValue = value; }
        }

        protected bool _EncPriorityEnabled;
        [DataMember]
        public virtual bool EncPriorityEnabled
        {
            get { return _EncPriorityEnabled; }
            set { _Changed = _Changed || !Equals(value, _EncPriorityEnabled); _EncPriorityEnabled = value; }
        }

        protected string _EncPriorityValue = "";
        [DataMember]
        public virtual string EncPriorityValue
        {
            get { return _EncPriorityValue; }
            set { _Changed = _Changed || !Equals(value, _EncPriorityValue); _EncPriorityValue = value; }
        }

        protected bool _LanguageOptiononHomeScreenEnabled;
        [DataMember]
        public virtual bool LanguageOptiononHomeScreenEnabled
        {
            get { return _LanguageOptiononHomeScreenEnabled; }
            set { _Changed = _Changed || !Equals(value, _LanguageOptiononHomeScreenEnabled); _LanguageOptiononHomeScreenEnabled = value; }
        }

        protected int _LanguageOptiononHomeScreenValue;
        [DataMember]
        public virtual int LanguageOptiononHomeScreenValue
        {
            get { return _LanguageOptiononHomeScreenValue; }
            set { _Changed = _Changed || !Equals(value, _LanguageOptiononHomeScreenValue); _LanguageOptiononHomeScreenValue = value; }
        }

        protected bool _LocalUIKeyboardLanguageEnabled;
        [DataMember]
        public virtual bool LocalUIKeyboardLanguageEnabled
        {
            get { return _LocalUIKeyboardLanguageEnabled; }
            set { _Changed = _Changed || !Equals(value, _LocalUIKeyboardLanguageEnabled); _LocalUIKeyboardLanguageEnabled = value; }
        }

        protected string _LocalUIKeyboardLanguageValue = "";
        [DataMember]
        public virtual string LocalUIKeyboardLanguageValue
        {
            get { return _LocalUIKeyboardLanguageValue; }
            set { _Changed = _Changed || !Equals(value, _LocalUIKeyboardLanguageValue); _LocalUIKeyboardLanguageValue = value; }
        }

        protected bool _PrinterMibLanguageEnabled;
        [DataMember]
        public virtual bool PrinterMibLanguageEnabled
        {
            get { return _PrinterMibLanguageEnabled; }
            set { _Changed = _Changed || !Equals(value, _PrinterMibLanguageEnabled); _PrinterMibLanguageEnabled = value; }
        }

        protected string _PrinterMibLanguageValue = "";
        [DataMember]
        public virtual string PrinterMibLanguageValue
        {
            get { return _PrinterMibLanguageValue; }
            set { _Changed = _Changed || !Equals(value, _PrinterMibLanguageValue); _PrinterMibLanguageValue = value; }
        }

        protected bool _SelectedLocaleEnabled;
        [DataMember]
        public virtual bool SelectedLocaleEnabled
        {
            get { return _SelectedLocaleEnabled; }
            set { _Changed = _Changed || !Equals(value, _SelectedLocaleEnabled); _SelectedLocaleEnabled = value; }
        }

        protected int _SelectedLocaleValue;
        [DataMember]
        public virtual int SelectedLocaleValue
        {
            get { return _SelectedLocaleValue; }
            set { _Changed = _Changed || !Equals(value, _SelectedLocaleValue); _SelectedLocaleValue = value; }
        }

        /// <summary>Writes the settings to the printer when they changed.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
            _Changed = false;
        }

        public override void Copy()
        {
            _MultinationalID = Guid.NewGuid();
            base.Copy();
        }

        /// <summary>
        /// The device's localization table (language and country per table index), the choices of the MIB and
        /// console language lists of the multinational and front panel controls; empty until loaded from a device.
        /// </summary>
        [XmlIgnore]
        public virtual System.Collections.Generic.Dictionary<int, Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterLocalizationTableEntry> LanguageCollection { get; set; }
            = new System.Collections.Generic.Dictionary<int, Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PrinterLocalizationTableEntry>();

        /// <summary>The keyboard languages the device offers (value by name), the choices of the keyboard language list.</summary>
        [XmlIgnore]
        public virtual System.Collections.Generic.Dictionary<int, string> KeyBoardUILanguageCollection { get; set; }
            = new System.Collections.Generic.Dictionary<int, string>();

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(Multinational))]
    public class Multinational : MultinationalBase
    {
        private PrinterDefaultService _PrinterDefaultService;

        public Multinational(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public Multinational(int policyID, CommunicationSystem comm) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public Multinational(long printerID, PrinterDefaultService service, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _PrinterDefaultService = service;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = PrinterDefaultManager.MultinationalUpdateDevice(this, Convert.ToInt32(PrinterID), ref _PrinterDefaultService, false, false);
        }
    }
}
