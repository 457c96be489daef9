namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// One media description; sizes and margins are in hundredths of a millimetre, and -1 means not
    /// set.
    /// </summary>
    public class MediaItem
    {
        public string mediaName;
        public string mediaColor;
        public string mediaSource;
        public string mediaType;
        public string customMinName;
        public string customMaxName;
        public int xDimension = -1;
        public int yDimension = -1;
        /// <summary>
        /// The range fields and custom names are set only by object initialisers or GetCopy; the
        /// sizing constructor leaves them unset.
        /// </summary>
        public int xDimensionRange = -1;
        public int yDimensionRange = -1;
        public int bottomMargin = -1;
        public int topMargin = -1;
        public int leftMargin = -1;
        public int rightMargin = -1;

        public MediaItem() { }

        /// <summary>
        /// One margin value is applied to all four edges.
        /// </summary>
        public MediaItem(string name, string source, string type, string color, int xDim, int yDim, int margin)
        {
            mediaName = name;
            mediaColor = color;
            mediaSource = source;
            mediaType = type;
            xDimension = xDim;
            yDimension = yDim;
            topMargin = margin;
            bottomMargin = margin;
            rightMargin = margin;
            leftMargin = margin;
        }

        /// <summary>
        /// Returns a field-by-field copy; all fields are strings or ints, so the copy shares no
        /// mutable state with the original.
        /// </summary>
        public MediaItem GetCopy()
        {
            MediaItem copyItem = new MediaItem
            {
                mediaName = mediaName,
                mediaColor = mediaColor,
                mediaSource = mediaSource,
                mediaType = mediaType,
                xDimension = xDimension,
                yDimension = yDimension,
                customMinName = customMinName,
                customMaxName = customMaxName,
                xDimensionRange = xDimensionRange,
                yDimensionRange = yDimensionRange,
                topMargin = topMargin,
                bottomMargin = bottomMargin,
                rightMargin = rightMargin,
                leftMargin = leftMargin
            };

            return copyItem;
        }
    }
}
