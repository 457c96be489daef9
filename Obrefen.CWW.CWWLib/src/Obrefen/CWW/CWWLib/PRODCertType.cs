namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Values start at 1, so zero is no certificate kind.
    /// </summary>
    public enum PRODCertType
    {
        Middleware_SHA2_iCA_G3 = 1,
        TI_iCA_G3_SHA2 = 2,
        Symantec_TELVIMEX_Card_Services = 3,
        Symantec_SelvoNo = 4
    }
}
