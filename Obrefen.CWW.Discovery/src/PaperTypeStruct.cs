namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// A paper type with its two dimensions. The units are not fixed here.
    /// </summary>
    public struct PaperTypeStruct
    {
        public ePaperTypes Papertype;
        public int DimX;
        public int DimY;

        #region constructor
        public PaperTypeStruct(ePaperTypes pprtype, int dimX,int dimY)
        {
            Papertype = pprtype;
            DimX=dimX;
            DimY =dimY;
        }
        #endregion
    }//end-class PaperTypeStruct
}
