using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    /// Valid values for ButtonAction property.
    /// </summary>
    public enum ButtonAction
    {
        /// <summary>
        /// None is 0, so a ButtonAction that was never assigned means no action, not Event.
        /// </summary>
        None             = 0,
        Event            = 1,
        URL              = 2,
        JavaScript       = 3,
        FileDownload     = 4,
        Refresh          = 5,
        PopupLaunch      = 6,
        /// <summary>
        /// The three popup results take consecutive values 7 to 9, after PopupLaunch at 6.
        /// </summary>
        PopupCloseOk     = 7,
        PopupNoCloseApply= 8,
        PopupCloseCancel = 9,
        // The name the print policy log page uses for a button that goes to its NavigateUrl.
        DirectToUrl      = URL,
        NavigateUrl      = URL,
        // names the CWW pages use: a link or menu entry goes to its NavigateUrl, a custom/control
        // button runs the script set in its JavaScript property
        Link             = URL,
        DisplayPage      = URL,
        Custom           = JavaScript,
        CONTROL          = JavaScript
    }

    /// <summary>
    /// Valid values for ButtonAlign property.
    /// </summary>
    public enum ButtonAlign
    {
        /// <summary>
        /// Left is 0 and is the value of an unassigned ButtonAlign.
        /// </summary>
        Left   = 0,
        Center = 1,
        Right  = 2
    }

    /// <summary>
    /// Valid values for ButtonColor property.
    /// </summary>
    public enum ButtonColor
    {
        /// <summary>
        /// Standard is 0, the value an unassigned ButtonColor holds. Variants such as Blue_Metro
        /// and Blue_2020 are separate members with their own numbers.
        /// </summary>
        Standard     = 0,
        Alternate    = 1,
        Blue         = 2,
        Blue_Metro   = 3,
        Blue_2020    = 4,
        Green        = 5,
        Green_Metro  = 6,
        Orange       = 7
    }

    /// <summary>
    /// Valid values for ButtonImportance property.
    /// </summary>
    public enum ButtonImportance
    {
        /// <summary>
        /// The zero value, and so the language default, is Standard. The member named Default is 1,
        /// so default(ButtonImportance) is not ButtonImportance.Default.
        /// </summary>
        Standard   = 0,
        Default    = 1,
        Reduced    = 2
    }

    /// <summary>
    /// Valid values for ButtonTextPosition property.
    /// </summary>
    public enum ButtonTextPosition
    {
        /// <summary>
        /// Auto is 0 here and in ButtonTextSizeType, so unassigned text settings read as Auto.
        /// </summary>
        Auto        = 0,
        RightOfButton = 1,
        LeftOfButton  = 2
    }

    /// <summary>
    /// Valid values for ButtonTextSizeType property.
    /// </summary>
    public enum ButtonTextSizeType
    {
        Auto  = 0,
        Large = 1,
        Small  = 2,
        // the clone file page's size for a small date button (name from the web pages; number not among the files); rendered as Auto
        MediumVerySmall = 3
    }

    /// <summary>
    /// Valid values for ButtonType property.
    /// </summary>
    public enum ButtonType
    {
        /// <summary>
        /// Standard is 0 and is what an unassigned ButtonType holds. Small variants are separate
        /// members rather than a size flag, so each new type needs its own number per size.
        /// </summary>
        Standard        = 0,
        StandardSmall   = 1,
        Extended        = 2,
        ExtendedSmall   = 3,
        System          = 4,
        Icon            = 5,
        IconBoxed       = 6,
        Icon32          = 7,
        Custom          = 8,
        Phantom         = 9,
        DropDown        = 10,
        GreenDropDown   = 11,
        ComboBox        = 12,
        Logo            = 13,
        // names the CWW controls use: an image button shows its TypeExtendedImage, a pop-up
        // test button is a plain standard button running its script
        Image           = Extended,
        PopUp           = Standard
    }

    /// <summary>
    /// Valid values for ButtonTypeExtendedImage property.
    /// </summary>
    public enum ButtonTypeExtendedImage
    {
        /// <summary>
        /// No member has the value 0, so an unassigned field of this type holds 0, which matches no
        /// name here. Enum.IsDefined returns false for it and ToString gives "0". Every number is
        /// written out, so moving entries leaves their values unchanged.
        /// </summary>
        CheckAll                  =    1,
        CheckAllPgs               =    2,
        CheckOn                   =    3,
        UncheckAll                =    4,
        UncheckAllPgs             =    5,
        RadioOff                  =    6,
        RadioOn                   =    7,

        // Asset Icons
        Blank                     =  3030,
        /// <summary>
        /// Entries are listed roughly by name, not by number, and the numbers are not contiguous.
        /// Default is 126, not 0, so it differs from default(ButtonTypeExtendedImage). A new member
        /// needs a number not already in use, because two names with one number compare equal and
        /// ToString returns only one of them.
        /// </summary>
        Default                   =   126,
        NonNetworked              =   408,
        NotFound                  =   409,
        Pending                   =   418,
        Stopped                   =   524,
        Unknown                   =   604,
        Unsupported               =   606,

        /// <summary>
        /// Each sort pair puts the down variant first and gives the up variant the next number:
        /// 1110 and 1111, 517 and 518.
        /// </summary>
        sort_dn                   =  1110,
        sort_up                   =  1111,
        sort_2nd_dn               =   517,
        sort_2nd_up               =   518,

        Access                    =  1303,
        AccountOwner              =  1318,
        AccountSettings           =   706,
        AccumulatingItems         =  1209,
        Acrobat                   =  1304,
        Add                       =   101,
        AddAfter                  =   904,
        AddAnnotation             =   718,
        AddBefore                 =   903,
        AddCalendar               =  1723,
        AddDocument               =   622,
        AddFavorite               =   102,
        AddFolder                 =  1729,
        AddFolder2                =  1829,
        AddTag                    =   916,
        AddToProfile              =   724,
        AddUser                   =  1711,
        AddUserGroup              =  1712,
        AddWaste                  =   103,
        AdditionalServices        =   909,
        AddressBook               =   927,
        AddressBookBuilding       =   926,
        AddressBookEMail          =   925,
        Admin                     =   711,
        Administrator             =   104,
        AllPortlets               =  1021,
        Angel                     =  1617,
        Announce                  =   708,
        AppNotRunning             =   624,
        ApplicationAdministration =  1316,
        Approvals                 =   910,
        /// <summary>
        /// ArrowDn and ArrowUp are 1915 and 1916, while ArrowLt and ArrowRt are 1212 and 1213, so
        /// no single offset turns one direction into another.
        /// </summary>
        ArrowDn                   =  1915,
        ArrowLt                   =  1212,
        ArrowRt                   =  1213,
        ArrowUp                   =  1916,
        Ascending                 =   619,
        Asset                     =   105,
        AssetExpired              =  1028,
        AssetMissingLease         =  1126,
        AssetsOutScope            =  1129,
        AssetsWithoutContracts    =  1123,
        Attach                    =  1009,
        AwaitingApproval          =  1115,
        AwaitingBillerApproval    =  1118,
        AwatingValidation         =  1029,
        Back                      =   106,
        Backspace                 =  2113,
        BarChart                  =   107,
        BillRun                   =  1120,
        BillableContractSpanning  =  1113,
        Billboard                 =   707,
        BlackAndWhite             =  1225,
        BlackStar                 =   720,
        BreadCrumbArrowRt         =  1402,
        BreadCrumbHome            =  1401,
        Building                  =   108,
        CSV                       =   121,
        CalOkay                   =  1423,
        CalWarn                   =  1424,
        Calculator                =   919,
        Calendar                  =   109,
        CalendarDay               =  1713,
        CalendarMonth             =  1715,
        CalendarToday             =  1911,
        CalendarWarning           =   913,
        CalendarWeek              =  1714,
        CallCenters               =  1518,
        Campus                    =   110,
        Cart                      =   111,
        CartClear                 =  1429,
        CartSettings              =  1529,
        CashClear                 =  1428,
        Catalog                   =  1022,
        ChangesFlagFromSaved      =  2024,
        ChangesFromDefault        =  1919,
        ChangesFromSaved          =  1920,
        ChangeUserProfile         =   908,
        Chargeback                =  1320,
        Check                     =   113,
        CheckGray                 =   830,
        CheckList                 =   114,
        City                      =   115,
        Clock                     =   116,
        Clock2                    =  1730,
        Cloud                     =   917,
        /// <summary>
        /// Status triples take three consecutive numbers in base, _Error, _Warn order, e.g.
        /// CloudApp 2103, CloudApp_Error 2104, CloudApp_Warn 2105.
        /// </summary>
        CloudApp                  =  2103,
        CloudApp_Error            =  2104,
        CloudApp_Warn             =  2105,
        CloudPrint                =  2106,
        CloudPrint_Error          =  2107,
        CloudPrint_Warn           =  2108,
        Collaborate               =   710,
        CollaborateGreen          =   722,
        CollaborateRed            =   723,
        Color                     =   117,
        Color2                    =  1416,
        ColorNo                   =  1417,
        ComingSoon                =   630,
        Competition               =  1624,
        Complete                  =   112,
        ConsoleLocked             =  2003,
        ConsoleLocked_Error       =  2004,
        ConsoleLocked_Warn        =  2005,
        ConsoleOther              =  2006,
        Consumable                =   118,
        ContactInformation        =  1026,
        Container                 =   621,
        ContentAvailability       =   816,
        Contract                  =  1514,
        ContractAssets            =  1211,
        ContractsWithOutAssets    =  1117,
        Copy                      =   119,
        CopySurvey                =   920,
        CostItemSummary           =  1023,
        Country                   =   120,
        Crop                      =  2023,
        CustomerMeeting           =   122,
        Cut                       =   123,
        DTSPkgs                   =   203,
        Dashboard                 =   124,
        Database                  =   125,
        Delete                    =   127,
        DeleteDocument            =   923,
        DeleteJobs                =  1010,
        Descending                =   620,
        Deskew                    =   924,
        DesktopPrint              =  2109,
        DesktopPrintDriver        =  1027,
        Despeckle                 =   813,
        Devil                     =  1625,
        DirEmailPrint             =  1430,
        Direction                 =   128,
        Dn                        =   129,
        DnDn                      =   130,
        DoNotBill                 =  1201,
        DocuCare                  =   822,
        Document                  =   823,
        Document2                 =   202,
        Document3                 =  1901,
        DontCare                  =  1302,
        Download                  =   201,
        Draft                     =   820,
        Dragger                   =   714,
        DrawArrow                 =  1721,
        DrawCircle                =  1718,
        DrawLine                  =  1720,
        DrawRoundedSquare         =  1719,
        DrawSquare                =  1717,
        Duplex                    =  1420,
        DuplexNo                  =  1421,
        DuplexShortEdge           =  1702,
        EMail                     =   618,
        Edit                      =   204,
        Edit2                     =  1913,
        /// <summary>
        /// Highlight, Edit and PaintBrush colours share one colour order (Blue, Green, Orange,
        /// Lavender, Yellow, Pink, Violet, Turquoise, Red) in runs of nine. For example
        /// HighlightRed is 1809, EditRed 1818 and PaintBrushRed 1827.
        /// </summary>
        EditBlue                  =  1810,
        EditGreen                 =  1811,
        EditOrange                =  1812,
        EditLavender              =  1813,
        EditYellow                =  1814,
        EditPink                  =  1815,
        EditViolet                =  1816,
        EditTurquoise             =  1817,
        EditRed                   =  1818,
        EditModel                 =   918,
        EIPClientInstalled        =  2110,
        EIPClientInstalled_Error  =  2111,
        EIPClientInstalled_Warn   =  2112,
        Enter                     =  1917,
        EnterpriseActivity        =  1116,
        Eraser                    =   205,
        Eraser2                   =  1727,
        Eraser3                   =  1904,
        ExceedsSLA                =  1119,
        Excel                     =  1305,
        Exit                      =   206,
        Exit2                     =  1918,
        ExpiredContract           =  1030,
        ExpiredContracts          =  1114,
        Export                    =   208,
        ExportToExcel             =   209,
        ExternalSupplier          =  2002,
        Eye                       =   210,
        Fault                     =   211,
        Favorites                 =   212,
        FaxIn                     =   213,
        FaxOut                    =   214,
        FieldCustomization        =  1024,
        Filter                    =   215,
        Filterable                =  2026,
        Filtered                  =  2025,
        FilterAll                 =  1923,
        First                     =   216,
        FitToArea                 =  1330,
        /// <summary>
        /// Flag colours are not contiguous. FlagRed is 726 and FlagTurquoise 901, and the others
        /// fall in 1215 to 1221 or 2019 to 2021, so one colour cannot be reached from another by an
        /// offset.
        /// </summary>
        FlagAlt                   =  2020,
        FlagBlue                  =  1215,
        FlagGray                  =  2021,
        FlagGreen                 =  1216,
        FlagLavender              =  1218,
        FlagMain                  =  2019,
        FlagOrange                =  1217,
        FlagPink                  =  1220,
        FlagRed                   =   726,
        FlagTurquoise             =   901,
        FlagViolet                =  1221,
        FlagYellow                =  1219,
        Floor                     =   217,
        Folder                    =   218,
        Folder2                   =  1830,
        FolderNotShared           =  1229,
        FolderSettings            =  1522,
        FolderShared              =  1230,
        /// <summary>
        /// Folder colours are spread over 929, 930 and 1001 to 1008, in a different colour order
        /// from the Highlight, Edit and PaintBrush runs.
        /// </summary>
        FolderObrefenBlue           =  1008,
        FolderObrefenGray           =   929,
        FolderObrefenGreen          =  1005,
        FolderObrefenHotPink        =  1003,
        FolderObrefenLavender       =  1007,
        FolderObrefenOrange         =  1002,
        FolderObrefenRed            =   930,
        FolderObrefenTurquoise      =  1006,
        FolderObrefenViolet         =  1004,
        FolderObrefenYellow         =  1001,
        Folders                   =  1523,
        FoldersSettings           =  1525,
        Frown                     =  1629,
        FrownYellow               =  1627,
        Gear                      =   219,
        Gears                     =   220,
        Glasses                   =  1312,
        Glasses2                  =  1912,
        Globe                     =   221,
        GlobeCancel               =  1011,
        GlobeSettings             =  1515,
        GoBottom                  =   222,
        GoDown                    =   223,
        GoFirst                   =   224,
        GoLast                    =   225,
        GoLeft                    =   226,
        GoLeftAlt                 =  1222,
        GoRight                   =   227,
        GoRightAlt                =  1223,
        GoRightGreen              =  1415,
        GoTop                     =   228,
        GoUp                      =   229,
        GreenSmallArrow           =   902,
        HamburgerMenu             =  2022,
        HTML                      =   303,
        Help                      =   824,
        Help2                     =   230,
        Hidden                    =   825,
        Highlight                 =  1710,
        HighlightBlue             =  1801,
        HighlightGreen            =  1802,
        HighlightOrange           =  1803,
        HighlightLavender         =  1804,
        HighlightYellow           =  1805,
        HighlightPink             =  1806,
        HighlightViolet           =  1807,
        HighlightTurquoise        =  1808,
        HighlightRed              =  1809,
        History                   =   301,
        Home                      =   302,
        HomeSettings              =  1519,
        Homes                     =  1513,
        Impersonate               =   305,
        Import                    =  1214,
        Important                 =  1930,
        In                        =  1407,
        InOut                     =  1405,
        Incident                  =  1322,
        IncidentConfig            =  1327,
        IncidentsMissingContracts =  1121,
        IncidentsPendingContracts =  1127,
        Incoming                  =   306,
        Incoming2                 =   508,
        Info                      =   307,
        Insert                    =   308,
        Job                       =   309,
        JPG                       =  1925,
        Key                       =   310,
        KeyOp                     =   311,
        Last                      =   312,
        LauchPad                  =  1427,
        /// <summary>
        /// Layout members span 802 to 812 and are not numbered in name order.
        /// </summary>
        Layout2col                =   807,
        Layout2colLt              =   803,
        Layout2colRt              =   804,
        Layout2top                =   802,
        Layout3col                =   806,
        Layout3col2row            =   805,
            Layout3row            =   808,
        Layout3rowMid2col         =   810,
        Layout3rowMid2collt       =   812,
        Layout3rowMid2colrt       =   811,
        Layout3rowMid3col         =   809,
        Leaf                      =  1630,
        LfLf                      =   313,
        Licensing                 =   616,
        Link                      =  1228,
        LinkNo                    =  1227,
        ListProps                 =   314,
        Lock                      =   315,
        LockDoc                   =  2007,
        LockDoc_Error             =  2008,
        LockDoc_Warn              =  2009,
        LockedSetting             =  1924,
        LockPrinter               =  1927,
        /// <summary>
        /// LockPrinter2 does not follow the triple pattern: its base is 1929, while _Error and
        /// _Warn are 2013 and 2014.
        /// </summary>
        LockPrinter2              =  1929,
        LockPrinter2_Error        =  2013,
        LockPrinter2_Warn         =  2014,
        Log                       =   316,
        LogSettings               =   617,
        Mail                      =   317,
        MailIn                    =   318,
        MailOut                   =   319,
        MailSignedIn              =   320,
        MailSignedOut             =   321,
        MailTimed                 =   322,
        ManufacturerModel         =  1319,
        MarkedAsFav               =   725,
        MaxLeft                   =  1310,
        MaxMiddle                 =  1309,
        MaxPortlet                =   713,
        MaxRight                  =  1308,
        Maximize                  =   323,
        Meter                     =   324,
        MeterRead                 =   325,
        MinPortlet                =   712,
        Minimize                  =   326,
        MissingContracts          =  1202,
        MissingMeterOverages      =  1210,
        Mnu                       =  1105,
        Mobile                    =  2010,
        Mobile_Error              =  2011,
        Mobile_Warn               =  2012,
        Money                     =   609,
        More                      =   327,
        MoveDown                  =   328,
        MoveDownLeft              =  1329,
        MoveLeft                  =   329,
        MoveRight                 =   330,
        MoveUp                    =   826,
        MoveUpRight               =  1328,
        MyFavOrders               =   907,
        MyOrders                  =   906,
        MyPrinters                =  1313,
        Narrow                    =   827,
        Network2                  =   701,
        Networked                 =   702,
        New                       =   401,
        NewCart                   =  1528,
        NewContracts              =  1205,
        NewDocument               =   402,
        NewFolder                 =   403,
        NewFolders                =  1524,
        NewHome                   =  1517,
        NewIncident               =   404,
        NewLock                   =  1527,
        NewPrinter                =   405,
        NewSurvey                 =   922,
        NewTag                    =  1422,
        NewUser                   =  1526,
        Next                      =   406,
        No                        =   705,
        NoEntry                   =   407,
        NoIncidents               =   727,
        NotOnHold                 =  1207,
        Notification              =   623,
        Occupation                =  1615,
        Okay                      =   410,
        OldFavorites              =  1108,
        OnHold                    =  1204,
        Once                      =   411,
        Open                      =   412,
        OperationsCenter          =  1025,
        OperationsCenterAdmin     =  1326,
        OrderDetails              =   413,
        Organization              =  1614,
        OrphanedIncidents         =  1130,
        Out                       =  1406,
        Outgoing                  =   414,
        PDF                       =   417,
        PaintBrush                =  1716,
        PaintBrushBlue            =  1819,
        PaintBrushGreen           =  1820,
        PaintBrushOrange          =  1821,
        PaintBrushLavender        =  1822,
        PaintBrushYellow          =  1823,
        PaintBrushPink            =  1824,
        PaintBrushViolet          =  1825,
        PaintBrushTurquoise       =  1826,
        PaintBrushRed             =  1827,
        PaintBrushMono            =  1828,
        Panel                     =  1613,
        Parameters                =   415,
        Pause                     =   416,
        PendingContracts          =  1208,
        Phone                     =   419,
        Picture                   =  1926,
        PieChart                  =   420,
        PiggyBank                 =  1701,
        PinDown                   =   421,
        PinUp                     =   422,
        PivotChart                =   423,
        Play                      =  1109,
        PopupNote                 =  1709,
        PopupNoteOpaque           =  1903,
        Portal                    =   424,
        PortalSettings            =   814,
        PostIt                    =   426,
        Postage                   =   425,
        Powerpoint                =  1306,
        PreBilledVerified         =  1125,
        PrebillReadyReview        =  1122,
        PreviewQuestion           =   921,
        Printer                   =   427,
        PrinterError              =   912,
        PrinterFind               =  1317,
        PrinterHome               =  1909,
        PrinterQueue              =  1910,
        PrinterUser               =  1301,
        PrinterWarn               =   428,
        Printers                  =  1521,
        PrintRelease              =  2015,
        PrintRelease_Error        =  2016,
        PrintRelease_Warn         =  2017,
        PrintWelcome              =  2018,
        Publish                   =   429,
        Published                 =   430,
        Push                      =   626,
        Question                  =   915,
        Queue                     =   627,
        ReCenter                  =  1414,
        ReadyToBill               =  1128,
        Recurring                 =   501,
        Redo                      =   502,
        Refresh                   =   503,
        RefreshCancel             =  1012,
        Remove                    =   504,
        RemoveHolePunch           =   304,
        Rename                    =   505,
        ReportAdministration      =  1315,
        Reports                   =   506,
        ResourceManagement        =   817,
        Resources                 =  1314,
        Restore                   =   507,
        ReuseOrder                =   905,
        Review                    =   821,
        Reward                    =  1623,
        Rot180                    =   510,
        RotLeft                   =   512,
        Rotate                    =   511,
        RtRt                      =   513,
        SQL                       =   520,
        STMTAlert                 =  1203,
        Save                      =   514,
        Scale                     =  1618,
        Scope                     =   728,
        SecuritySettings          =   815,
        SecuritySettings2         =   818,
        ServerSettings            =   703,
        /// <summary>
        /// Set colours span 1014 to 1020, 1224 and 1323 to 1325, so they too have no fixed offset
        /// between colours.
        /// </summary>
        SetBlue                   =  1014,
        SetGray                   =  1015,
        SetGreen                  =  1016,
        SetLavendar               =  1323,
        SetOrange                 =  1017,
        SetPink                   =  1324,
        SetRed                    =  1018,
        SetTurquoise              =  1224,
        SetViolet                 =  1325,
        SetWhite                  =  1019,
        SetYellow                 =  1020,
        Share                     =   515,
        ShareStopped              =  1226,
        ShowFilter                =  2027,
        ShrinkToArea              =  1530,
        Site                      =   516,
        Skull                     =  1616,
        Smile                     =  1628,
        SmileNo                   =  1728,
        SmileNoYellow             =  1726,
        StickyNoteYellowOpaque    =  1902,
        SmileYellow               =  1626,
        Sort                      =   519,
        Stamp                     =  1725,
        Staple                    =  1418,
        StapleNo                  =  1419,
        Stars                     =   928,
        Start                     =   521,
        State                     =   522,
        StickyNote                =  1724,
        StickyNoteYellow          =  1708,
        Stop                      =   523,
        StopPlay                  =   525,
        StopRed                   =   526,
        StoredProc                =   527,
        Subscribe                 =   528,
        Survey                    =   730,
        Sync                      =   529,
        System                    =  1520,
        SystemStatus              =   704,
        TIFF                      =   601,
        Table                     =   530,
        Telephone                 =   911,
        Text                      =   628,
        TextInsert                =  1707,
        TextOnLine                =  1706,
        TextStrikeThrough         =  1722,
        Theme                     =   629,
        ThumbDown                 =  1704,
        ThumbSide                 =  1705,
        ThumbUp                   =  1703,
        Tip                       =   602,
        TrainingNo                =  1426,
        TrainingYes               =  1425,
        Transfer                  =   509,
        Trash                     =   819,
        Tree                      =  2001,
        /// <summary>
        /// Trophy is 1619, and Trophy1 to Trophy3 follow at 1620 to 1622.
        /// </summary>
        Trophy                    =  1619,
        Trophy1                   =  1620,
        Trophy2                   =  1621,
        Trophy3                   =  1622,
        TurnOn                    =   207,
        UnbilledIncidentsExpired  =  1124,
        Undo                      =   603,
        Unlock                    =   605,
        UnLockPrinter             =  1928,
        Up                        =   607,
        UpUp                      =   625,
        UpdateAsset               =   914,
        UpdateStatus              =   729,
        Upload                    =   801,
        User                      =   608,
        UserDelete                =  1408,
        UserFieldCustomization    =  1516,
        UserGroup                 =  1321,
        UserGroup2                =  1914,
        ValueAdd                  =   709,
        VariableAtFactory         =  1922,
        VariableOnSite            =  1921,
        View                      =   610,
        View2page                 =   716,
        ViewAdvanced              =   829,
        ViewBasic                 =   828,
        ViewDetails               =   721,
        ViewFlow                  =  1409,
        ViewFull                  =   717,
        ViewIconList              =  1411,
        ViewList                  =  1410,
        ViewNormal                =   715,
        ViewPrinters              =  1311,
        ViewTile                  =  1412,
        Warn                      =   611,
        WarningRed                =   719,
        Warnings                  =  1206,
        WebDownload               =  2114,
        Wide                      =   612,
        /// <summary>
        /// These are listed in name order. By number the run is WindowMinimize 1905, WindowMaximize
        /// 1906, WindowRestore 1907, WindowClose 1908.
        /// </summary>
        WindowClose               =  1908,
        WindowMaximize            =  1906,
        WindowMinimize            =  1905,
        WindowRestore             =  1907,
        Wizard                    =   613,
        Word                      =  1307,
        Workflow                  =  1413,
        XML                       =   614,
        Zip                       =   615,
        ZoomIn                    =  1403,
        ZoomOut                   =  1404,
        /// <summary>
        /// Each Wiz block has three groups of four consecutive values in Empty, Rem, Done, RemDone
        /// order: Grn 1501 to 1504, Gry 1505 to 1508, Sel 1509 to 1512.
        /// </summary>
        WizLiGrnEmpty             =  1501,
        WizLiGrnRem               =  1502,
        WizLiGrnDone              =  1503,
        WizLiGrnRemDone           =  1504,
        WizLiGryEmpty             =  1505,
        WizLiGryRem               =  1506,
        WizLiGryDone              =  1507,
        WizLiGryRemDone           =  1508,
        WizLiSelEmpty             =  1509,
        WizLiSelRem               =  1510,
        WizLiSelDone              =  1511,
        WizLiSelRemDone           =  1512,

        /// <summary>
        /// Each WizAr member is its WizLi counterpart plus 100, e.g. WizLiSelRemDone 1512 and
        /// WizArSelRemDone 1612. Keep this pairing when adding to either block.
        /// </summary>
        WizArGrnEmpty             =  1601,
        WizArGrnRem               =  1602,
        WizArGrnDone              =  1603,
        WizArGrnRemDone           =  1604,
        WizArGryEmpty             =  1605,
        WizArGryRem               =  1606,
        WizArGryDone              =  1607,
        WizArGryRemDone           =  1608,
        WizArSelEmpty             =  1609,
        WizArSelRem               =  1610,
        WizArSelDone              =  1611,
        WizArSelRemDone           =  1612,

        // names the two-list control uses for its include/exclude and ordering buttons
        Single_twolist_forward_arrow  = MoveRight,
        Single_twolist_backward_arrow = MoveLeft,
        All_twolist_forward_arrows    = GoLast,
        All_twolist_backward_arrow    = GoFirst,
        Move_to_Top_forwards          = GoTop,
        Move_up_forwards              = MoveUp,
        Move_down_forwards            = MoveDown,
        Move_to_Bottom_Forwards       = GoBottom
    }
}
