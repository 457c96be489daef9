using System.Drawing;
using System.IO;

public static class PCMConstants
{   
    #region print queue info inde4xes

    /// <summary>
    /// Number of fields in one print queue info record.
    /// </summary>
    public static readonly int PRINT_QUE_INFO_FIELD_CNT = 17;

    #endregion

    #region PCM File info

    /// <summary>
    /// This is a prefix only; callers append the rest of the file name. The path sits at the root
    /// of drive C:.
    /// </summary>
    public static readonly string BEGINNING_REC_PRINTERS_FILENAME = @"c:\talrira_pcm_recprinters_";

    #endregion

    #region PCM colors, sizes, etc

    //Obrefen Dialog Label Color
    public static readonly System.Drawing.Color TALRIRA_DIALOG_LABEL_COLOR = Color.Black;

    //Obrefen Dialog/Form Background color
    public static readonly System.Drawing.Color TALRIRA_DIALOG_BACKCOLOR = Color.White;

    //Obrefen Grid header background color
    public static readonly System.Drawing.Color TALRIRA_GRID_HEADER_BACKCOLOR = Color.FromArgb(209, 215, 221);

    //export data file max col lengths
    public static readonly int MAX_DATE_COL_LENGTH = 50;
    public static readonly int MAX_TYPE_COL_LENGTH = 50;
    public static readonly int MAX_ACTION_COL_LENGTH = 50;
    public static readonly int MAX_DOCUMENT_COL_LENGTH = 256;
    public static readonly int MAX_PRINTER_COL_LENGTH = 128;
    public static readonly int MAX_PRICE_COL_LENGTH = 50;
    public static readonly int MAX_IMPRESSIONS_COL_LENGTH = 50;
    public static readonly int MAX_COLOR_COL_LENGTH = 50;
    public static readonly int MAX_SIDES_COL_LENGTH = 50;
    /// <summary>
    /// Message is the widest export column at 1024. Each limit pairs with the grid column of the
    /// same name below.
    /// </summary>
    public static readonly int MAX_MESSAGE_COL_LENGTH = 1024;
    public static readonly int MAX_MODEL_COL_LENGTH = 256;
    public static readonly int MAX_STATUS_COL_LENGTH = 256;
    public static readonly int MAX_LOCATION_COL_LENGTH = 256;
    public static readonly int MAX_SPEED_COL_LENGTH = 256;
    public static readonly int MAX_FINISHING_COL_LENGTH = 256;
    public static readonly int MAX_DRIVER_NAME_COL_LENGTH = 256;

    #endregion

    #region PCM Print Options Constants

    //printer mode value
    public enum RecPrinterModeEnum
    {
        INSTALLED_QUEUES = 0,
        AVAILABLE_QUEUES = 1,
        OTHER_QUEUES = 2,
    };

    #endregion

    #region PrintEvents Grid Column Keys

    /// <summary>
    /// Column keys are matched as whole strings, so digit suffixes such as those in ACTION6,
    /// DOCUMENT2 or COLOR11 must stay exactly as written.
    /// </summary>
    public const string GRID_COL_ID_DATE = "LBL_SDE_DATE";
    /// <summary>
    /// Each *_NUMERIC key names a column separate from the display column with the same stem.
    /// </summary>
    public const string GRID_COL_ID_DATE_NUMERIC = "LBL_SDE_DATE_NUMERIC";

    public const string GRID_COL_ID_TYPE = "LBL_SDE_TYPE";

    public const string GRID_COL_ID_ACTION = "LBL_SDE_ACTION6";

    public const string GRID_COL_ID_DOCUMENT = "LBL_SDE_DOCUMENT2";

    public const string GRID_COL_ID_PRINTER = "LBL_SDE_PRINTER";

    public const string GRID_COL_ID_BW_PRICE = "LBL_SDE_BW_PRICE";

    public const string GRID_COL_ID_BW_PRICE_NUMERIC = "LBL_SDE_BWPRICE_NUMERIC";

    public const string GRID_COL_ID_COLOR_PRICE = "LBL_SDE_COLOR_PRICE";

    public const string GRID_COL_ID_COLOR_PRICE_NUMERIC = "LBL_SDE_COLORPRICE_NUMERIC";
    public const string GRID_COL_ID_PRICE = "LBL_SDE_TOTAL_PRICE";

    public const string GRID_COL_ID_PRICE_NUMERIC = "LBL_SDE_PRICE_NUMERIC";

    public const string GRID_COL_ID_IMPRESSIONS = "LBL_SDE_IMPRESSIONS";

    public const string GRID_COL_ID_IMPRESSIONS_NUMERIC = "LBL_SDE_IMPRESSIONS_NUMERIC";

    public const string GRID_COL_ID_COLOR = "LBL_SDE_COLOR11";

    public const string GRID_COL_ID_COLOR_DEFINED = "LBL_SDE_COLOR_DEFINED";

    public const string GRID_COL_ID_SIDES = "LBL_SDE_SIDES1";

    public const string GRID_COL_ID_SIDES_DEFINED = "LBL_SDE_SIDES_DEFINED";

    public const string GRID_COL_ID_MESSAGE = "LBL_SDE_MESSAGE";

    public const string GRID_COL_ID_ADD_PRINTER = "LBL_SDE_ADD_PRINTER";

    public const string GRID_COL_ID_VIEW_PRINTER = "LBL_SDE_VIEW_PRINTER";

    public const string GRID_COL_ID_DEFAULT_PRINTER = "LBL_SDE_SET_DEFAULT_PRINTER";

    public const string GRID_COL_ID_MODEL = "LBL_SDE_MODEL";

    public const string GRID_COL_ID_STATUS = "LBL_SDE_STATUS";

    public const string GRID_COL_ID_LOCATION = "LBL_SDE_LOCATION";

    public const string GRID_COL_ID_LOCATION_DISCONNECTED = "LBL_SDE_LOCATION_DISCONNECTED";

    public const string GRID_COL_ID_COLOR_SPEED = "LBL_SDE_COLOR_SPEED";

    public const string GRID_COL_ID_BW_SPEED = "LBL_SDE_BW_SPEED";

    public const string GRID_COL_ID_FINISHING = "LBL_SDE_FINISHING";

    public const string GRID_COL_ID_DRIVER_NAME = "LBL_SDE_DRIVER_NAME";
    public const string GRID_COL_ID_PRINT_SERVER = "LBL_SDE_PRINT_SERVER";

    //populated on the client side.
    public const string GRID_COL_ID_SUPPLY_ORDER = "LBL_SDE_SUPPLY_ORDER";
    public const string GRID_COL_ID_REQUEST_SERVICE = "LBL_SDE_REQUEST_SERVICE";
    public const string GRID_COL_ID_STATUS_SYMBOL = "LBL_SDE_STATUS_SYMBOL";
    public const string GRID_COL_ID_END_BUFFER = "LBL_SDE_END_BUFFER";
    #endregion

}
