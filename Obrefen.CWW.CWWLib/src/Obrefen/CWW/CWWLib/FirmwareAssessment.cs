using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    public class FirmwareAssessment
    {
        /// <summary>
        /// Plain data holder for one model's firmware assessment row.
        /// </summary>
        public int ModelID { get; set; }
        public string ModelName { get; set; }
        public string Firmware { get; set; }
    }
}
