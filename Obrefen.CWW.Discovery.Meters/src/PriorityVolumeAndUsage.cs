using System;

namespace Obrefen.CWW.Discovery
{
    public class PriorityVolumeAndUsage
    {
        public bool UsedForUIDisplay = false;

        private DateTime _dateRetreived = DateTime.Now;

        [MeterName("ColorImpressions")]
        public long TotalMarkedColorImages = -1;

        [MeterName("BlackImpressions")]
        public long TotalMarkedMonoImages = -1;

        public DateTime DateRetrieved
        {
            get
            {
                // Without a valid meter, DateRetrieved returns MinValue. Callers can take that to
                // mean the data is empty.
                if (true == anyMeterValid())
                {
                    return _dateRetreived;
                }
                else
                {
                    return DateTime.MinValue;  // to check if the data is valid.
                }
            }
        }

        [MeterName("ColorImpressionsUnit")]
        public eDevDetailUnit TotalMarkedColorImagesUnit;

        [MeterName("BlackImpressionsUnit")]
        public eDevDetailUnit TotalMarkedMonoImagesUnit;

        /// <summary>
        /// This scans every public Int64 field, so a new long meter field must also default to -1,
        /// or the data will always look valid.
        /// </summary>
        private bool anyMeterValid()
        {
            System.Reflection.FieldInfo[] finfo = this.GetType().GetFields();
            foreach (System.Reflection.FieldInfo fi in finfo)
            {
                if ((fi.FieldType == typeof(Int64)) &&
                    ((Int64)fi.GetValue(this) != (Int64)(-1)))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
