namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    using System;

    /// <summary>
    /// One supply reading for one printer, taken at s_CollectedAt.
    /// </summary>
    public interface ISupplies
    {
        int s_SuppliesID { get; set; }

        /// <summary>
        /// Ties this reading to the printer with the same ID.
        /// </summary>
        int s_PrinterID { get; set; }

        DateTime s_CollectedAt { get; set; }

        /// <summary>
        /// s_ASRSend and s_ASRSent are two separate flags, so the request to send and the fact that
        /// it was sent can be tracked apart.
        /// </summary>
        bool s_ASRSend { get; set; }

        bool s_ASRSent { get; set; }

        int s_prtMarkerSuppliesIndex { get; set; }

        int s_prtMarkerSuppliesMarkerIndex { get; set; }

        int s_prtMarkerSuppliesColorantIndex { get; set; }

        int s_prtMarkersSuppliesClass { get; set; }

        int s_prtMarkerSuppliesType { get; set; }

        string s_prtMarkersSuppliesDescription { get; set; }

        int s_prtMarkersSuppliesSupplyUnit { get; set; }

        /// <summary>
        /// Level and max capacity are both long and are read together for one supply.
        /// </summary>
        long s_prtMarkersSuppliesMaxCapacity { get; set; }

        long s_prtMarkersSuppliesLevel { get; set; }

        int s_prtMarkersSuppliesNormalizedIndex { get; set; }

        string s_TonerSerialNumber { get; set; }

    }
}
