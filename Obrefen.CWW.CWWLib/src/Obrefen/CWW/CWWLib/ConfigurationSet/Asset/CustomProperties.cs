using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// This holds five fixed slots (1 to 5), each a value plus an enable flag. Each slot maps to a
    /// CustomColumn with the same cc_id.
    /// </summary>
    [Serializable, XmlInclude(typeof(CustomProperties))]
    public class CustomProperties : CustomPropertiesBase
    {
        // override some of the base class stuff to include things that other classes might not

        private List<CustomColumn> _CustomColumns = new List<CustomColumn>();
        public List<CustomColumn> CustomColumns
        {
            get { return _CustomColumns; }
            set { _CustomColumns = value; }
        }

        private PrinterCustomColumns _PrinterCustCol = null;

        public PrinterCustomColumns PrinterCustCol
        {
            get { return _PrinterCustCol; }
        }

        // some overrides that we want
        /// <summary>
        /// This one loads the data from the real printer
        /// </summary>
        /// <param name="printerID"></param>
        public CustomProperties(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            this.PrinterID = printerID;
            // This must run before LoadFromDevice, which only fills slots that have a matching
            // entry in _CustomColumns. With an empty list, nothing is read from the printer.
            SetCustomColumnList();
            LoadFromDevice();
        }

        /// <summary>
        /// This one loads data from the database
        /// </summary>
        /// <param name="customPropertiesID"></param>
        public CustomProperties(Guid customPropertiesID, CommunicationSystem comm)
            : base(customPropertiesID)
        {
            // The base constructor has already run LoadFromDB, so the communication system is
            // still unset during that load. The database path does not use it.
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// This one tries to load based on policyID
        /// </summary>
        /// <param name="policyId"></param>
        public CustomProperties(CommunicationSystem comm, int policyId)
            : base(policyId)
        {
            mCommunicationSystem = comm;
        }

        // copy an entry (e.g. copy a profile)
        public override void Copy()
        {
            // change the id
            this.CustomPropertiesID = Guid.NewGuid();

            // disable the properties whose values must stay unique
            foreach (CustomColumn col in _CustomColumns)
            {
                // A copy must not carry over values that have to be unique. Those slots are
                // switched off, and the direct field writes skip change tracking. The new ID set
                // above has already marked the object changed, so the copy is still saved.
                if (col.cc_enforceUniqueness)
                {
                    if (col.cc_id == 1) { _CustomProp1Enabled = false; }
                    if (col.cc_id == 2) { _CustomProp2Enabled = false; }
                    if (col.cc_id == 3) { _CustomProp3Enabled = false; }
                    if (col.cc_id == 4) { _CustomProp4Enabled = false; }
                    if (col.cc_id == 5) { _CustomProp5Enabled = false; }
                }
            }

            // The base Copy runs after the slots are disabled, so it sees the new ID and the
            // cleared flags.
            base.Copy(); // call the base function
        }

        // save to the device or locally
        public override void Save()
        {
            // Unlike the base Save, this ignores _Changed and always writes. A save with no edits
            // still hits the device or the database.
            if (IsPrinter) // then it goes to the device
            {
                SaveToDevice();
            }
            else // else, it gets saved locally
            {
                base.Save();
            }
        }

        // load from database
        protected override void LoadFromDB()
        {
            // load from the base class
            base.LoadFromDB();
            // This appends five columns each time it runs. Running it again on the same object
            // doubles the list, although the loops that match on cc_id still give the same result.
            SetCustomColumnList();
        }

        private void SetCustomColumnList()
        {
            CustomColumn custColumn1 = new CustomColumn(1);
            CustomColumn custColumn2 = new CustomColumn(2);
            CustomColumn custColumn3 = new CustomColumn(3);
            CustomColumn custColumn4 = new CustomColumn(4);
            CustomColumn custColumn5 = new CustomColumn(5);

            _CustomColumns.Add(custColumn1);
            _CustomColumns.Add(custColumn2);
            _CustomColumns.Add(custColumn3);
            _CustomColumns.Add(custColumn4);
            _CustomColumns.Add(custColumn5);
        }

        // save data to device
        protected override void SaveToDevice()
        {
            // Convert.ToInt32 throws OverflowException if PrinterID is outside the int range. The
            // result of the device push is kept in ConfigSetApplyResult rather than thrown.
            ConfigSetApplyResult = AssetManager.CustomPropsUpdateDevice(this, Convert.ToInt32(PrinterID), false, false, mCommunicationSystem);
        }

        // load from printer
        protected override void LoadFromDevice()
        {
            // load from the printer
            if (_PrinterCustCol == null)
                _PrinterCustCol = new PrinterCustomColumns(Convert.ToInt32(PrinterID));
            // The printer values are fetched only once per object. Later calls reuse the cached
            // PrinterCustCol, so they do not pick up changes made on the device since then.
            foreach (CustomColumn col in _CustomColumns)
            {
                // The enable flag comes from the column definition, while the value comes from the
                // printer. With duplicate cc_id entries, the last one wins.
                if (col.cc_id == 1) { _CustomProp1Enabled = col.cc_enabled; _CustomProp1Value = _PrinterCustCol.pcc_Cust1; }
                if (col.cc_id == 2) { _CustomProp2Enabled = col.cc_enabled; _CustomProp2Value = _PrinterCustCol.pcc_Cust2; }
                if (col.cc_id == 3) { _CustomProp3Enabled = col.cc_enabled; _CustomProp3Value = _PrinterCustCol.pcc_Cust3; }
                if (col.cc_id == 4) { _CustomProp4Enabled = col.cc_enabled; _CustomProp4Value = _PrinterCustCol.pcc_Cust4; }
                if (col.cc_id == 5) { _CustomProp5Enabled = col.cc_enabled; _CustomProp5Value = _PrinterCustCol.pcc_Cust5; }
            }
        }
    }
}
