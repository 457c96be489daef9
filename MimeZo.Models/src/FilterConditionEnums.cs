namespace MimeZo.Models
{
    // Purpose:         General purpose for creating view lists
    public enum enumUtilMode
    {
        /// <summary>
        /// Every member has an explicit value, so reordering lines does not change the numbers. A
        /// new member needs the next unused value, 28.
        /// </summary>
        lst_Variable = 0,
        lst_ConditionBools = 1,
        lst_ConditionStrings = 2,
        lst_ConditionNumbers = 3,
        lst_ConditionDates = 4,
        lst_ValueBool = 5,
        lst_ValuePRINTERSTATUS = 6,
        lst_ValueQSTATUS = 7,
        lstANDorOROperator = 8,
        lst_ValueTriState = 9,
        lst_ValueDISCOVERYMETHOD = 10,
        lst_ValueLANG = 11,
        lst_ValueCOUNTRY = 12,
        lst_ValueMARKINGTECH = 13,
        lst_ValuePRINTERTYPE = 14,
        lstLeftParens = 15,
        lstRightParens = 16,
        lstNOTOperator = 17,
        lst_ValueOSTYPE = 18,
        lst_ValueAMRRegistrationStatus = 19,
        lst_ValueTrapsEnabled = 20,
        lst_ValueDISCOVERYTYPE = 21,
        lst_ConditionDefaultedStrings = 22,
        lst_ValueDISCOVERYPROTOCOL = 23,
        lst_ValueIPSOURCE = 24,
        lst_ValueDeviceAccountingStatus = 25,
        lst_ConditionStrings_minusEmpty = 26,
        lst_ValueDisplayLowSupply = 27,
        TwoTierSplitOperatorComboBox_Highest = 28,
        Variables = lst_Variable,
        ControlConditionStrings = lst_ConditionStrings,
        ControlConditionDefaultedStrings = lst_ConditionDefaultedStrings,
        ControlConditionMinusEmptyStrings = lst_ConditionStrings_minusEmpty,
        ControlConditionNumbers = lst_ConditionNumbers,
        TwoTierSplitOperatorComboBox = lstANDorOROperator,
        TwoTierLeftParenthesesComboBox = lstLeftParens,
        TwoTierRightParenthesesComboBox = lstRightParens,
        POLICY_VARIABLE = lst_Variable,
        POLICY_CONDITIONSTRING = lst_ConditionStrings,
        POLICY_DEFAULTEDSTRING = lst_ConditionDefaultedStrings,
        POLICY_NUMBERSSTRING = lst_ConditionNumbers,
        POLICY_OPSTRING = lstANDorOROperator,
        POLICY_LEFTSTRING = lstLeftParens,
        POLICY_RIGHTSTRING = lstRightParens
    }
    // Purpose:         Help with enumeration and database wrapper
    public enum enumFieldType
    {
        None = -1,


        /// <summary>
        /// FirstGeneric refers to Equals, which is declared below it. C# allows this, and both
        /// names have the value 0. With two names on one value, Enum.ToString and GetName may
        /// return either one.
        /// </summary>
        FirstGeneric = Equals,
        Equals = 0,
        TxtString = 1,
        TxtStringHex = 2,
        TxtStringIP = 3,
        TxtNumber = 4,
        TxtNumberAgeMins = 5,
        TxtNumberPercent = 6,
        Date = 7,
        EqualsTriState = 8,
        /// <summary>
        /// LastGeneric aliases EqualsTriState (8), so FirstGeneric..LastGeneric covers 0 to 8. A
        /// new generic type must stay inside this range, or the bound must move with it.
        /// </summary>
        LastGeneric = EqualsTriState,


        /// <summary>
        /// Specific field types start at 20. 22 has no member.
        /// </summary>
        PRINTERSTATUS = 20,
        QSTATUS = 21,
        ICON = 23,
        FINISHING = 24,
        QPORTTYPE = 25,
        DISCOVERYMETHOD = 26,
        LANGCOUNTRY = 27,
        MARKINGTECH = 28,
        PRINTERTYPE = 29,
        OSTYPE = 30,
        AMRRegistrationStatus = 31,
        FAXSCANICON = 32,
        EqualsTrapsEnabled = 33,
        DISCOVERYTYPE = 34, // discoveryType is initially auto or manual in dbase,
        //  but gets translated to seedAddress (the user term)
        //  for these constants we use enum...
        TxtStringDefaulted = 35,
        DISCOVERYPROTOCOL = 36,
        IPSOURCE = 37,
        DeviceAccountingStatus = 38,
        DisplayLowSupply = 39,
        FIXEDDISKLIST = 41,
        TEXTBOX = TxtString,
        DROPDOWNLIST = Equals,
        TEXTBOXHEX_MACADDRESS = TxtStringHex,
        TEXTBOXIP_IPV4ADDRESS = TxtStringIP,
        INTEGER = TxtNumber,
        INTEGER_SECONDS = TxtNumberAgeMins,
        INTEGER_PERCENT = TxtNumberPercent
    };

    // Purpose:        Polling retrieval types
    // (keep in sync with POLLING_RETRIEVAL_TYPE_SP)
    public enum enumPollingRetrievalType : long
    {
        /// <summary>
        /// Each value is a single distinct bit (bits 1, 3 and 30), so types can be OR-combined. For
        /// example, BasicStatus | BasicVolumeAndUsage is 0x0A. The long base leaves room for bits
        /// above 31.
        /// </summary>
        BasicStatus = 0x00000002,
        BasicVolumeAndUsage = 0x00000008,
        FaxScannerStatus = 0x40000000
    }

    // Purpose:        When checked by user controlled by the checkbox, what actions for our two gridviews do we take?
    public enum enumUserSelection
    {
        /// <summary>
        /// UseParent is 0 and therefore the default when nothing is selected.
        /// </summary>
        UseParent = 0,
        UseSysDefault = 1,
        Never = 2,
        UserEntered = 3
    }

    // Purpose:        Equality operator mainly used in the view layer
    public enum enumConditionControlIndex
    {
        ConditionEquals = 0, // we don't have this index in generateConditionSelector()'s method
        // if we don't add this one. this is important...
        ConditionBools = 1,
        /// <summary>
        /// Indices run 0 to 7 without gaps. A new condition control should take 8, so existing
        /// index positions keep their meaning.
        /// </summary>
        ConditionStrings = 2,
        ConditionNumbers = 3,
        ConditionDates = 4,
        ConditionEqualsTriState = 5,
        ConditionEqualsTrapsEnabled = 6,
        ConditionDefaultedStrings = 7
    };
}
