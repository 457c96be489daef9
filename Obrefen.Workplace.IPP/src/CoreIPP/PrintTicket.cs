namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Job defaults applied before a client's own settings; quality values follow IPP print-quality
    /// 3 draft, 4 normal, 5 high.
    /// </summary>
    public class PrintTicket
    {
        public static int PRINT_QUALITY_LOW = 3;
        public static int PRINT_QUALITY_MEDIUM = 4;
        public static int PRINT_QUALITY_HIGH = 5;

        public PrintTicket()
        {
            JobName = "";
            numCopies = 1;
            Sides = "one-sided";
            // 300x300 with units 0x03, which in IPP means dots per inch.
            PrintResolution = new Resolution(300, 300, 0x03);
            Color = true;
            PrintQuality = PRINT_QUALITY_LOW;
            Staple = 1;
        }

        public string JobName { get; set; }

        public int numCopies { get; set; }

        public string Sides { get; set; }
        public Resolution PrintResolution { get; set; }
        public bool Color { get; set; }
        public int PrintQuality { get; set; }
        public int Staple { get; set; }
    }
}
