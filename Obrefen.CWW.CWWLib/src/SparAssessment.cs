/// <summary>
/// Plain record pairing a printer with its model's latest SPAR version and the two assessment
/// status codes.
/// </summary>
public class SparAssessment
{
    public int ModelID { get; set; }
    public int PrinterID { get; set; }
    public string ModelName { get; set; }
    public string LatestSPARVersion { get; set; }
    public string DeviceFirmware { get; set; }
    public int FirmwareAssessmentStatus { get; set; }
    public int SparAssessmentStatus { get; set; }
    public int ModelFamilyID { get; set; }
}
