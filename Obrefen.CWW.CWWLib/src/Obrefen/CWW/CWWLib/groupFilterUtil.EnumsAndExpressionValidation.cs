using System;
using System.Data;
using System.Linq;
using System.Data.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Transactions;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using MimeZo.CertManagement.Provider.Factory;
using MimeZo.CertManagement.Entity;
using Microsoft.Practices.Unity;
using Unity;

namespace Obrefen.CWW.CWWLib
{
  public partial class groupFilterUtil : Base
  {
    public enum enumICONSelection : ushort
    {
      OK = 1,
      Warning = 2,
      Error = 4,
      Ignored = 8,
      Unsupported = 16,
      Nonnet = 32,
      Unknown = 64
    }

    public enum enumFAXSCANICONSelection : ushort
    {
      OK = 1,
      Warning = 2,
      Error = 4,
      Unknown = 8
    }

    public enum enumQPortTypeSelection : ushort
    {
      UnknownPort = 1,
      Other = 2,
      TCPIP = 4,
      LPTCOM = 8,
      USB = 16,
      FAX = 32,
      // the names the group filter pages use (as QueuePortType / QPortType)
      Unknown = UnknownPort,
      QPORTTYPE_UNKNOWN = UnknownPort, QPORTTYPE_OTHER = Other, QPORTTYPE_TCPIP = TCPIP,
      QPORTTYPE_LPTCOM = LPTCOM, QPORTTYPE_USB = USB, QPORTTYPE_FAX = FAX
    }

    public enum enumConditionControlIndex
    {
      ConditionEquals = 0,
      ConditionBools = 1,
      ConditionStrings = 2,
      ConditionNumbers = 3,
      ConditionDates = 4,
      ConditionEqualsTriState = 5,
      ConditionEqualsTrapsEnabled = 6,
      ConditionDefaultedStrings = 7,
      // names the web pages use (groupFilter, PrinterExpressionsManagementCtrl)
      conditionEquals = ConditionEquals, conditionEqualsNotEquals = ConditionBools, conditionStrings = ConditionStrings,
      conditionNumbers = ConditionNumbers, conditionDates = ConditionDates, conditionEqualsTriState = ConditionEqualsTriState,
      conditionEqualsTrapsEnabled = ConditionEqualsTrapsEnabled, conditionDefaultedStrings = ConditionDefaultedStrings,
      Condition_Equals = ConditionEquals, Condition_EqualAndNotEqual = ConditionBools, Condition_Strings = ConditionStrings,
      Condition_Numbers = ConditionNumbers, Condition_Dates = ConditionDates, Condition_EqualsTriState = ConditionEqualsTriState,
      Condition_EqualsTrapsEnabled = ConditionEqualsTrapsEnabled, Condition_DefaultedStrings = ConditionDefaultedStrings
    }

    public enum enumFieldType
    {
      None = -1,
      FirstGeneric = 0,
      Equals = 0,
      TxtString = 1,
      TxtStringHex = 2,
      TxtStringIP = 3,
      TxtNumber = 4,
      TxtNumberAgeMins = 5,
      TxtNumberPercent = 6,
      Date = 7,
      EqualsTriState = 8,
      LastGeneric = 8,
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
      DISCOVERYTYPE = 34,
      TxtStringDefaulted = 35,
      DISCOVERYPROTOCOL = 36,
      IPSOURCE = 37,
      DeviceAccountingStatus = 38,
      DisplayLowSupply = 39,
      ManagedState = 40,
      // names the web pages use (groupFilter: fieldType*; PrinterExpressionsManagementCtrl: upper case)
      fieldTypeBOOL = Equals, fieldTypeTRISTATE = EqualsTriState, fieldTypeTRAPSENABLED = EqualsTrapsEnabled,
      fieldTypeSTRING = TxtString, fieldTypeEMAIL = TxtStringHex, fieldTypeSTRINGALLOWSWILDCARD = TxtStringIP,
      fieldTypeSTRINGDEFAULTED = TxtStringDefaulted, fieldTypeINTEGER = TxtNumber, fieldTypePERCENTAGE = TxtNumberPercent,
      fieldTypeDAYS = TxtNumberAgeMins, fieldTypeDATE = Date, fieldTypePRINTERSTATUS = PRINTERSTATUS, fieldTypeQSTATUS = QSTATUS,
      fieldTypeLANGCOUNTRY = LANGCOUNTRY, fieldTypeDISCOVERYMETHOD = DISCOVERYMETHOD, fieldTypeDISCOVERYTYPE = DISCOVERYTYPE,
      fieldTypePRINTERTYPE = PRINTERTYPE, fieldTypeMARKINGTECH = MARKINGTECH, fieldTypeOSTYPE = OSTYPE, fieldTypeICONVALUES = ICON,
      fieldTypeFAXSCANICONVALUES = FAXSCANICON, fieldTypeFINISHINGVALUES = FINISHING, fieldTypeQPORTTYPEVALUES = QPORTTYPE,
      fieldTypeAMRREGISTRATIONSTATUS = AMRRegistrationStatus, fieldTypeDISCOVERYPROTOCOL = DISCOVERYPROTOCOL, fieldTypeIPSOURCE = IPSOURCE,
      fieldTypeDeviceAccountingStatus = DeviceAccountingStatus, fieldTypeDisplayLowSupply = DisplayLowSupply,
      BOOL = Equals, TRISTATE = EqualsTriState, TRAPSENABLED = EqualsTrapsEnabled, STRING = TxtString, STRING_WITHAGE = TxtStringHex,
      MULTISTRING = TxtStringIP, DEFAULTEDSTRING = TxtStringDefaulted, NUMBER = TxtNumber, NUMBER_WITHAGE = TxtNumberPercent,
      NUMBER_STORESAGE = TxtNumberAgeMins, DATE = Date, LANG_COUNTRY = LANGCOUNTRY, QUEUESTATUS = QSTATUS, TECHNOLOGYTYPE = MARKINGTECH,
      OS = OSTYPE, WORSTICON = ICON, FAXSCANWORSTICON = FAXSCANICON, FINISHINGCAPABILITIES = FINISHING, QPORTTYPES = QPORTTYPE,
      AMRREGISTRATIONSTATUS = AMRRegistrationStatus, ACCOUNTINGSTATUS = DeviceAccountingStatus, CONSUMABLELOWSUPPLYDISPLAY = DisplayLowSupply
    }

    public enum enumUtilMode
    {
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
      // names the web pages use (groupFilter: mode*; PrinterExpressionsManagementCtrl: UtilMode_*)
      modeVARIABLES = lst_Variable, modeCONDITIONBOOLS = lst_ConditionBools, modeCONDITIONSTRINGS = lst_ConditionStrings,
      modeCONDITIONDEFAULTEDSTRINGS = lst_ConditionDefaultedStrings, modeCONDITIONNUMBERS = lst_ConditionNumbers,
      modeCONDITIONDATES = lst_ConditionDates, modeVALUEBOOL = lst_ValueBool, modeVALUETRISTATE = lst_ValueTriState,
      modeVALUETRAPSENABLED = lst_ValueTrapsEnabled, modeVALUEPRINTERSTATUS = lst_ValuePRINTERSTATUS, modeVALUELANG = lst_ValueLANG,
      modeVALUECOUNTRY = lst_ValueCOUNTRY, modeVALUEQSTATUS = lst_ValueQSTATUS, modeVALUEDISCOVERYMETHOD = lst_ValueDISCOVERYMETHOD,
      modeVALUEDISCOVERYTYPE = lst_ValueDISCOVERYTYPE, modeVALUEPRINTERTYPE = lst_ValuePRINTERTYPE, modeVALUEMARKINGTECH = lst_ValueMARKINGTECH,
      modeVALUEOSTYPE = lst_ValueOSTYPE, modeVALUEDISCOVERYPROTOCOL = lst_ValueDISCOVERYPROTOCOL, modeVALUEIPSOURCE = lst_ValueIPSOURCE,
      modeVALUEAMRREGISTRATIONSTATUS = lst_ValueAMRRegistrationStatus, modeVALUEDEVICEACCOUNTINGSTATUS = lst_ValueDeviceAccountingStatus,
      modeROWOPERATORS = lstANDorOROperator, modeROWOPERATORSCONNECTOR = lstNOTOperator, modeLEFTPARENS = lstLeftParens, modeRIGHTPARENS = lstRightParens,
      UtilMode_Variables = lst_Variable, UtilMode_CondBool = lst_ConditionBools, UtilMode_CondString = lst_ConditionStrings,
      UtilMode_CondDefaultedString = lst_ConditionDefaultedStrings, UtilMode_CondNumber = lst_ConditionNumbers, UtilMode_CondDates = lst_ConditionDates,
      UtilMode_ValueBool = lst_ValueBool, UtilMode_ValueTriState = lst_ValueTriState, UtilMode_ValueTrapsEnabled = lst_ValueTrapsEnabled,
      UtilMode_Value_PRINTERSTATUS = lst_ValuePRINTERSTATUS, UtilMode_Value_LANG = lst_ValueLANG, UtilMode_Value_COUNTRY = lst_ValueCOUNTRY,
      UtilMode_Value_QSTATUS = lst_ValueQSTATUS, UtilMode_Value_DISCOVERYMETHOD = lst_ValueDISCOVERYMETHOD, UtilMode_Value_DISCOVERYTYPE = lst_ValueDISCOVERYTYPE,
      UtilMode_Value_PRINTERTYPE = lst_ValuePRINTERTYPE, UtilMode_Value_MARKINGTECH = lst_ValueMARKINGTECH, UtilMode_Value_OSTYPE = lst_ValueOSTYPE,
      UtilMode_Value_DISCOVERYPROTOCOL = lst_ValueDISCOVERYPROTOCOL, UtilMode_Value_IPSOURCE = lst_ValueIPSOURCE,
      UtilMode_Value_AMRRegistrationStatus = lst_ValueAMRRegistrationStatus, UtilMode_Value_DeviceAccountingStatus = lst_ValueDeviceAccountingStatus,
      UtilMode_AndOrOperators = lstANDorOROperator, UtilMode_AndOrOperators_First = lstNOTOperator, UtilMode_LeftParens = lstLeftParens,
      UtilMode_RightParens = lstRightParens
    }

    public static readonly string UtilCONDSTRINGSWildCardIndex = "6";
    public static readonly string UtilCONDSTRINGSIsEmptyIndex = "7";
    public static readonly string UtilCONDSTRINGSIsNotEmptyIndex = "8";

    public enum FilterExpressionStatusEnum
    {
      Success = 0,
      InvalidVariable = 1,
      InvalidCondition,
      InvalidValue,
      UnsupportedCSVVariable,
      ValueNotNumber
    }

    public FilterExpressionStatusEnum ValidateFilterExpression(string variable, string condition, string value, GlobalSettings GS, 
      out DataRow variableRow, out DataRow conditionRow, out int conditionControlIndex, ref string conditionControlSelectedIndex)
    {
      variableRow = null;
      conditionRow = null;
      conditionControlIndex = -1;
      FilterExpressionStatusEnum status = FilterExpressionStatusEnum.Success;
      bool bContinue = true;

      var utilFilter = new groupFilterUtil(GS, GS.LangObject, _strCsvLangID);
      DataTable table = null;
      utilFilter.UtilVARIABLES_LoadTable(ref table);

      variableRow = table.AsEnumerable().SingleOrDefault(r => (r.Field<string>("CSVFileIdentifierEN")).ToUpper() == variable.ToUpper());
      if (variableRow == null)
      {
        status = FilterExpressionStatusEnum.InvalidVariable;
        bContinue = false;
      }

      // Now determine which condition control to present.
      enumUtilMode eConditionModeToUse = enumUtilMode.lst_Variable;
      if (bContinue)
      {
        enumFieldType varFieldType = (enumFieldType)Convert.ToInt32(variableRow["expression_type"]);
        switch (varFieldType)
        {
          case enumFieldType.TxtString:
          case enumFieldType.TxtStringHex:
          case enumFieldType.TxtStringIP:
            {
              eConditionModeToUse = enumUtilMode.lst_ConditionStrings;
              conditionControlIndex = (int)enumConditionControlIndex.ConditionStrings;  // 2
              break;
            }
          case enumFieldType.TxtNumber:
          case enumFieldType.TxtNumberAgeMins:    // Converted from TimeSpan => Seconds => Minutes
          case enumFieldType.TxtNumberPercent:
          {
            eConditionModeToUse = enumUtilMode.lst_ConditionNumbers;
            conditionControlIndex = (int)enumConditionControlIndex.ConditionNumbers;  // 3
            break;
          }
            case enumFieldType.TxtStringDefaulted:
            {
                eConditionModeToUse = enumUtilMode.lst_ConditionDefaultedStrings;
                conditionControlIndex = (int)enumConditionControlIndex.ConditionDefaultedStrings;  // 7
                break;
            }
          default:
          {
            status = FilterExpressionStatusEnum.UnsupportedCSVVariable;
            bContinue = false;
            break;
          }
        }
      }

      // Determine the Id of the row containing the specified condition, 
      // for the list of conditions appropriate for the determined variable type.
      if (bContinue)
      {
        DataTable tableCond = null;
        switch (eConditionModeToUse)
        {
          case enumUtilMode.lst_ConditionStrings:
            utilFilter.UtilCONDSTRINGS_LoadTable(ref tableCond);
            break;
          case enumUtilMode.lst_ConditionNumbers:
            utilFilter.UtilCONDNUMBERS_LoadTable(ref tableCond);
            break;
          case enumUtilMode.lst_ConditionDefaultedStrings:
            utilFilter.UtilCONDDEFAULTEDSTRINGS_LoadTable(ref tableCond);
            break;
        }

        // Search now for the given condition string, in English.
        conditionRow = tableCond.AsEnumerable().SingleOrDefault(r => (r.Field<string>("CSVFileIdentifierEN")).ToUpper() == condition.ToUpper());
        if (conditionRow != null)
        {
          conditionControlSelectedIndex = conditionRow["EnumValue"].ToString();
        }
        else
        {
          status = FilterExpressionStatusEnum.InvalidCondition;
          bContinue = false;
        }
      }

      // If the variable is a number, then check here that given condition value is a number.
      if ((bContinue) && (eConditionModeToUse == enumUtilMode.lst_ConditionNumbers))
      {
        int temp;
        if (!int.TryParse(value, out temp))
        {
          status = FilterExpressionStatusEnum.ValueNotNumber;
          bContinue = false;
        }
      }

      return status;
    }
    
    // Helper class to store a structured knowledge of group
    // membership filter expressions.
    private class GroupMembershipFilter
    {
      // To help group membership lookup.
      public string groupPath;
      // Original values from possibly-multiple lines that go together to form
      // a filter expression to be evaluated.
      public string logicalOp;
      public string variable;
      public string condition;
      public string value;

      // To facilitate filter expression validation and translation to SQL.
      public string conditionControlSelectedIndex = null;
      public int conditionControlIndex;

      // Sometimes these DataRows can be null when displayed values 
      // are not coming from non-control-based tables.  
      // If they were coming from another BaseSdeDesigner based screen, 
      // the rows would be referenced as compared to tables - but not currently.
      public DataRow logicalOpRow = null;
      public DataRow variableRow = null;
      public DataRow conditionRow = null;
    }
  }
}
