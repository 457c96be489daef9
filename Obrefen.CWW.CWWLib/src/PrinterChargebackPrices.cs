namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The prices are nullable; null means no price is set, which is distinct from zero.
    /// </summary>
    public struct PrinterChargebackPrices
    {
        public int PrinterID;
        public decimal? ChargebackPriceMono;
        public decimal? ChargebackPriceColor;
    }
}
