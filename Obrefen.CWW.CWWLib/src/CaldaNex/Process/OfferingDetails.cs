namespace CaldaNex.Process
{
    public class OfferingDetails
    {
        public string OfferingId { get; set; }
        public string GsName { get; set; }
        public string GsValue { get; set; }
    }
}
