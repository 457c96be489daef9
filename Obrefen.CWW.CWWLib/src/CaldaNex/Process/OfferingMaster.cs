namespace CaldaNex.Process
{
    public class OfferingMaster
    {
        public string OfferingId { get; set; }
        public string OfferingName { get; set; }
    }
}
