namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    public class UsageCounter
    {
        public enum CategoryType
        {
            None = 0,
            PageCounts = 1,
            TotalImpressions = 2,
            LargeImpressions = 3,
            Sheets = 4,
            CopiedImpressions = 5,
            PrintedImpressions = 6,
            FaxImpressions = 7,
            FaxImagesReceived = 8,
            ImagesSent = 9,
            FxMeter = 10,
            ThreeTieredBilling = 11,
            ExtraLongImpressions = 12,
            // the billing meter control's categories: names from the web pages; numbers not among the files
            PRIMARY = 13,
            SECONDARY_SMALL = 14,
            SECONDARY_COLOR = 15,
        }

        public enum TotalType
        {
            Total = 0,
            SubTotal = 1,
            SubSubTotal = 2,
            SubSubSubTotal = 3,
            NotApplicable = 4,
        }

        private Obrefen.CWW.CWWLib.UsageCounterType _UsageCntType;
        private string _Source;
        private long _UsageCount = 0L;
        private int _UsageCountUnit = 0;
        /// <summary>
        /// The field initializer sets NotApplicable, so the parameterless constructor does not fall
        /// back to the enum default of Total (0). Removing the initializer would make new counters
        /// read as totals.
        /// </summary>
        private TotalType _TotalType = TotalType.NotApplicable;
        /// <summary>
        /// None is 0, so this matches the enum default. It is written out to mirror the constructor
        /// arguments.
        /// </summary>
        private CategoryType _CategoryType = CategoryType.None;
        private bool _Editable = false;

        /// <summary>
        /// Leaves every field at its initializer, with Source null. Callers fill in the values
        /// afterwards through the properties.
        /// </summary>
        public UsageCounter()
        {
        }

        /// <summary>
        /// Stores each argument unchanged. There is no range or null check, so a negative count or
        /// a null source is kept as given.
        /// </summary>
        public UsageCounter(Obrefen.CWW.CWWLib.UsageCounterType usageCounterType, long usageCount, int usageCountUnit,
            TotalType totalType, string source, bool editable, CategoryType category)
        {
            _UsageCntType = usageCounterType;
            _UsageCount = usageCount;
            _UsageCountUnit = usageCountUnit;
            _TotalType = totalType;
            _Source = source;
            _Editable = editable;
            _CategoryType = category;
        }

        public string Source
        {
            get { return _Source; }
            set { _Source = value; }
        }

        /// <summary>
        /// This is a long, so counts above int.MaxValue (2,147,483,647) are held without overflow.
        /// </summary>
        public long UsageCount
        {
            get { return _UsageCount; }
            set { _UsageCount = value; }
        }

        public int UsageCountUnit
        {
            get { return _UsageCountUnit; }
            set { _UsageCountUnit = value; }
        }

        public TotalType CounterTotalType
        {
            get { return _TotalType; }
            set { _TotalType = value; }
        }

        public CategoryType Category
        {
            get { return _CategoryType; }
            set { _CategoryType = value; }
        }

        public bool Editable
        {
            get { return _Editable; }
            set { _Editable = value; }
        }

        public Obrefen.CWW.CWWLib.UsageCounterType UsageCntType
        {
            get { return _UsageCntType; }
            set { _UsageCntType = value; }
        }
    }
}
