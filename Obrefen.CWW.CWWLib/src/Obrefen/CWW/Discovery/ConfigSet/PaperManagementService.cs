// PaperManagementService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PaperManagementService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public bool BypassTrayConfirmationPromptSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.BypassTrayConfirmationPrompt BypassTrayConfirmationPromptValue { get; set; }

        public bool BypassTrayPromptCloseAfterSupported { get; set; }

        public int BypassTrayPromptCloseAfterValue { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool EnableAutoSelection1Supported { get; set; }

        public bool EnableAutoSelection2Supported { get; set; }

        public bool EnableAutoSelection3Supported { get; set; }

        public bool EnableAutoSelection4Supported { get; set; }

        public bool EnableAutoSelection5Supported { get; set; }

        public bool EnableAutoSelection6Supported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnableAutoSelection EnableAutoSelectionValue1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnableAutoSelection EnableAutoSelectionValue2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnableAutoSelection EnableAutoSelectionValue3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnableAutoSelection EnableAutoSelectionValue4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnableAutoSelection EnableAutoSelectionValue5 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnableAutoSelection EnableAutoSelectionValue6 { get; set; }

        public bool EnableNearestSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnableNearest EnableNearestValue { get; set; }

        public bool EnableReplaceSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.EnableReplace EnableReplaceValue { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.GlobalSizePreferences GlobalPaperPreferences { get; set; }

        public bool GlobalPaperPreferencesSupported { get; set; }

        public bool OtherAdjustableCloseAfterSupported { get; set; }

        public bool OtherAdjustableSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.OtherAdjustable OtherAdjustableValue { get; set; }

        public int OtherTrayPromptCloseAfterValue { get; set; }

        public bool PapeColorSupported { get; set; }

        public bool PapeTypeSupported { get; set; }

        public bool PaperColor1Supported { get; set; }

        public bool PaperColor2Supported { get; set; }

        public bool PaperColor3Supported { get; set; }

        public bool PaperColor4Supported { get; set; }

        public bool PaperColor5Supported { get; set; }

        public bool PaperColor6Supported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor PaperColorValue { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor PaperColorValue1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor PaperColorValue2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor PaperColorValue3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor PaperColorValue4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor PaperColorValue5 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperColor PaperColorValue6 { get; set; }

        public bool PaperSize1Supported { get; set; }

        public bool PaperSize2Supported { get; set; }

        public bool PaperSize3Supported { get; set; }

        public bool PaperSize4Supported { get; set; }

        public bool PaperSize5Supported { get; set; }

        public bool PaperSize6Supported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSizePreferences PaperSizePreferences { get; set; }

        public bool PaperSizePreferencesSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize PaperSizeValue1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize PaperSizeValue2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize PaperSizeValue3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize PaperSizeValue4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize PaperSizeValue5 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperSize PaperSizeValue6 { get; set; }

        public bool PaperType1Supported { get; set; }

        public bool PaperType2Supported { get; set; }

        public bool PaperType3Supported { get; set; }

        public bool PaperType4Supported { get; set; }

        public bool PaperType5Supported { get; set; }

        public bool PaperType6Supported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.PaperType PaperTypeValue { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType PaperTypeValue1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType PaperTypeValue2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType PaperTypeValue3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType PaperTypeValue4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType PaperTypeValue5 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayPaperType PaperTypeValue6 { get; set; }

        public bool Priority1Supported { get; set; }

        public bool Priority2Supported { get; set; }

        public bool Priority3Supported { get; set; }

        public bool Priority4Supported { get; set; }

        public bool Priority5Supported { get; set; }

        public bool Priority6Supported { get; set; }

        public int PriorityValue1 { get; set; }

        public int PriorityValue2 { get; set; }

        public int PriorityValue3 { get; set; }

        public int PriorityValue4 { get; set; }

        public int PriorityValue5 { get; set; }

        public int PriorityValue6 { get; set; }

        public bool TrayType1Supported { get; set; }

        public bool TrayType2Supported { get; set; }

        public bool TrayType3Supported { get; set; }

        public bool TrayType4Supported { get; set; }

        public bool TrayType5Supported { get; set; }

        public bool TrayType6Supported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType TrayTypeValue1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType TrayTypeValue2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType TrayTypeValue3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType TrayTypeValue4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType TrayTypeValue5 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TrayType TrayTypeValue6 { get; set; }
    }
}
