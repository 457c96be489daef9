namespace Obrefen.CWW.CWWLib.EIP
{
    /// <summary>
    /// Screen dimensions of a device display; the ratio is derived on each read, so changing Width
    /// or Height updates it.
    /// </summary>
    public class CanvasSize
    {
        /// <summary>
        /// Initializes a new instance of the CanvasSize class.
        /// </summary>
        public CanvasSize()
        {

        }

        /// <summary>
        /// Initializes a new instance of the CanvasSize class.
        /// </summary>
        /// <param name="height">the height in pixels</param>
        /// <param name="width">the width in pixels</param>
        public CanvasSize(int height, int width)
        {
            // Parameter order is height then width, the reverse of the property order; swapping
            // arguments inverts the ratio.
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// The width in pixels.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// The height in pixels.
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// The screen ratio: width by height.
        /// </summary>
        public double Ratio
        {
            get
            {
                return GetScreenRatio(this.Height, this.Width);
            }
        }

        /// <summary>
        /// Get the screen ratio
        /// </summary>
        /// <param name="height">the height in pixels</param>
        /// <param name="width">the width in pixels</param>
        private double GetScreenRatio(int height, int width)
        {
            double ratio = 0.0;
            // A zero side would divide by zero, so the ratio stays 0.0 instead.
            if (height != 0 && width != 0)
            {
                // Cast before dividing to avoid integer division: 800 by 480 gives 1.666...,
                // rounded below to 1.67.
                ratio = (double)width / height;
            }
            return System.Math.Round(ratio, 2);
        }
    }
}
