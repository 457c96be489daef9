using System;
using System.Collections;
using System.Xml.Serialization;
using System.Diagnostics;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.CWWLib;
using CaldaNex.Process.DeviceManager;
using Group = CaldaNex.Process.DeviceManager.Group;
using CaldaNex.Utilities;
using System.Data;

namespace CaldaNex.Process
{
    /// <summary>
    /// Turns alert profiles from the management service into a device group, filter rows and a
    /// notify profile each. The lookup tables built here map the service's enumerations onto local
    /// codes. They are instance fields filled lazily by BuildMaps.
    /// </summary>
    public class CaldaNexAlertProfile : IXDMAlertProfile
    {
       
		/// <summary>
		/// Appended to the profile name to form the name of the device group created for each
		/// profile.
		/// </summary>
		public const string AlertGroupExtension = "-Alert Group";
		/// <summary>
		/// Owner name given to every group created from an alert profile.
		/// </summary>
		public const string AlertGroupOwner = "GALDELOR_ALERT";



        /// <summary>
        /// Unlisted codes return 0, the same as "US", so a 0 result does not prove the input was
        /// "US". An empty string maps to 30. A null argument throws NullReferenceException on
        /// ToUpper. ToUpper uses the current culture.
        /// </summary>
        public static int GetCountryCode(string country)
        {
            int ret = 0;
            switch (country.ToUpper())
            {
                case "US":
                    ret = 0;
                    break;
                case "GB":
                    ret = 1;
                    break;
                case "DE":
                    ret = 2;
                    break;
                case "FR":
                    ret = 3;
                    break;
                case "CA":
                    ret = 4;
                    break;
                case "BE":
                    ret = 5;
                    break;
                case "CH":
                    ret = 6;
                    break;
                case "IT":
                    ret = 7;
                    break;
                case "ES":
                    ret = 8;
                    break;
                case "AR":
                    ret = 9;
                    break;
                case "CO":
                    ret = 10;
                    break;
                case "PT":
                    ret = 11;
                    break;
                case "BR":
                    ret = 12;
                    break;
                case "SE":
                    ret = 13;
                    break;
                case "FI":
                    ret = 14;
                    break;
                case "NO":
                    ret = 15;
                    break;
                case "DK":
                    ret = 16;
                    break;
                case "NL":
                    ret = 17;
                    break;
                case "GR":
                    ret = 18;
                    break;
                case "KR":
                case "KP":
                    ret = 19;
                    break;
                case "JP":
                    ret = 20;
                    break;
                case "CN":
                    ret = 21;
                    break;
                case "TW":
                    ret = 22;
                    break;
                case "RU":
                    ret = 23;
                    break;
                case "HU":
                    ret = 24;
                    break;
                case "RO":
                    ret = 25;
                    break;
                case "TR":
                    ret = 26;
                    break;
                case "CZ":
                    ret = 27;
                    break;
                case "PL":
                    ret = 28;
                    break;
                case "AT":
                    ret = 29;
                    break;
                case "":
                    ret = 30;
                    break;

            }
            return ret;
        }

        /// <summary>
        /// Unlisted codes return 0, the same as "en". An empty string maps to 24. A null argument
        /// throws NullReferenceException. The input is lower-cased with the current culture.
        /// </summary>
        public static int GetLanguageCode(string lang)
        {
            int ret = 0;
            switch (lang.ToLower())
            {
                case "en":
                    ret = 0;
                    break;
                case "fr":
                    ret = 1;
                    break;
                case "de":
                    ret = 2;
                    break;
                case "it":
                    ret = 3;
                    break;
                case "es":
                    ret = 4;
                    break;
                case "pt":
                    ret = 5;
                    break;
                case "sv":
                    ret = 6;
                    break;
                case "fi":
                    ret = 7;
                    break;
                case "no":
                    ret = 8;
                    break;
                case "da":
                    ret = 9;
                    break;
                case "nl":
                    ret = 10;
                    break;
                case "el":
                    ret = 11;
                    break;
                case "ko":
                    ret = 12;
                    break;
                case "ja":
                    ret = 13;
                    break;
                case "zh":
                    ret = 14;
                    break;
                case "ru":
                    ret = 15;
                    break;
                case "hu":
                    ret = 16;
                    break;
                case "ro":
                    ret = 17;
                    break;
                case "tr":
                    ret = 18;
                    break;
                case "cs":
                    ret = 19;
                    break;
                case "pl":
                    ret = 20;
                    break;
                case "ar":
                    ret = 21;
                    break;
                case "hi":
                    ret = 22;
                    break;
                case "he":
                    ret = 23;
                    break;
                case "":
                    ret = 24;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Each finisher type maps to a single bit, 1 shifted left by the enum's numeric value. For
        /// example, a value of 3 gives 8. A shift count on int uses only its low 5 bits, so a value
        /// of 32 or more would wrap onto a lower bit. Hashtable.Add throws on a repeated key.
        /// </summary>
        private void BuildFinishingTypeMap()
        {
            finishingTypeMap = new System.Collections.Hashtable();
            int fOne = 1;
            finishingTypeMap.Add(FinisherTypeEnum.InPlantOCT, fOne << (int)FinisherTypeEnum.InPlantOCT);
            finishingTypeMap.Add(FinisherTypeEnum.InternalJobSeparator, fOne << (int)FinisherTypeEnum.InternalJobSeparator);
            finishingTypeMap.Add(FinisherTypeEnum.InternalStapler_25sheet, fOne << (int)FinisherTypeEnum.InternalStapler_25sheet);
            finishingTypeMap.Add(FinisherTypeEnum.InternalStapler_50sheet, fOne << (int)FinisherTypeEnum.InternalStapler_50sheet);
            finishingTypeMap.Add(FinisherTypeEnum.InternalStapler_65sheet, fOne << (int)FinisherTypeEnum.InternalStapler_65sheet);
            finishingTypeMap.Add(FinisherTypeEnum.LocalImposition, fOne << (int)FinisherTypeEnum.LocalImposition);
            finishingTypeMap.Add(FinisherTypeEnum.Oiler, fOne << (int)FinisherTypeEnum.Oiler);
            finishingTypeMap.Add(FinisherTypeEnum.Other, fOne << (int)FinisherTypeEnum.Other);
            finishingTypeMap.Add(FinisherTypeEnum.UnboundBookletmaker_Exit_9331, fOne << (int)FinisherTypeEnum.UnboundBookletmaker_Exit_9331);
            finishingTypeMap.Add(FinisherTypeEnum.UnboundBookletmaker_Pre, fOne << (int)FinisherTypeEnum.UnboundBookletmaker_Pre);
            finishingTypeMap.Add(FinisherTypeEnum.Unknown, fOne << (int)FinisherTypeEnum.Unknown);
            finishingTypeMap.Add(FinisherTypeEnum.VPS, fOne << (int)FinisherTypeEnum.VPS);
            finishingTypeMap.Add(FinisherTypeEnum.DoubleHorizontalStapler, fOne << (int)FinisherTypeEnum.DoubleHorizontalStapler);
            finishingTypeMap.Add(FinisherTypeEnum.UnboundBookletmaker_Exit, fOne << (int)FinisherTypeEnum.UnboundBookletmaker_Exit);
            finishingTypeMap.Add(FinisherTypeEnum.UnboundBookletmaker_Pre_9331, fOne << (int)FinisherTypeEnum.UnboundBookletmaker_Pre_9331);
            finishingTypeMap.Add(FinisherTypeEnum.Offset_Catch_Tray, fOne << (int)FinisherTypeEnum.Offset_Catch_Tray);
            finishingTypeMap.Add(FinisherTypeEnum.BookletMaker, fOne << (int)FinisherTypeEnum.BookletMaker);
            finishingTypeMap.Add(FinisherTypeEnum.ExternalCompiler, fOne << (int)FinisherTypeEnum.ExternalCompiler);
        }


        /// <summary>
        /// Maps the service's marking technology values to local MarkingTechType values.
        /// GetRealValue unboxes each result with (int), so every value here must box to int.
        /// </summary>
        private void BuildMarkingTechMap()
        {
            mnarkingTechMap = new System.Collections.Hashtable();

            mnarkingTechMap.Add(MarkTechValues.dotMatrixPin24, MarkingTechType.DotMatrix24pin);
            mnarkingTechMap.Add(MarkTechValues.dotMatrixPin9, MarkingTechType.DotMatrix9pin);
            mnarkingTechMap.Add(MarkTechValues.dotMatrixOther, MarkingTechType.DotMatrixOther);
            mnarkingTechMap.Add(MarkTechValues.EBeam, MarkingTechType.EBeam);
            mnarkingTechMap.Add(MarkTechValues.electroerosion, MarkingTechType.ElectroErosion);
            mnarkingTechMap.Add(MarkTechValues.electrophotographicLaser, MarkingTechType.ElectropPhtographicLaser);
            mnarkingTechMap.Add(MarkTechValues.electrophotographicLED, MarkingTechType.ElectroPhotographicLED);
            mnarkingTechMap.Add(MarkTechValues.electrophotgraphicOther, MarkingTechType.ElectroPhtographicOther);
            mnarkingTechMap.Add(MarkTechValues.electrostatic, MarkingTechType.ElectroStatic);
            mnarkingTechMap.Add(MarkTechValues.fullyFormed, MarkingTechType.FullyFormed);
            mnarkingTechMap.Add(MarkTechValues.impactBand, MarkingTechType.ImpactBand);
            mnarkingTechMap.Add(MarkTechValues.impactOther, MarkingTechType.ImpactOther);
            mnarkingTechMap.Add(MarkTechValues.ink_AqueousInk, MarkingTechType.InkjetAqueous);
            mnarkingTechMap.Add(MarkTechValues.ink_Other, MarkingTechType.InkjetOther);
            mnarkingTechMap.Add(MarkTechValues.ink_SolidInk, MarkingTechType.InkjetSolid);
            mnarkingTechMap.Add(MarkTechValues.ionDeposition, MarkingTechType.IonDeposition);
            mnarkingTechMap.Add(MarkTechValues.other, MarkingTechType.Other);
            mnarkingTechMap.Add(MarkTechValues.pen, MarkingTechType.Pen);
            mnarkingTechMap.Add(MarkTechValues.photoGraphicImageSetter, MarkingTechType.PhotographicImageSetter);
            mnarkingTechMap.Add(MarkTechValues.photographicMicrofiche, MarkingTechType.PhotographicMicrofiche);
            mnarkingTechMap.Add(MarkTechValues.photographicOther, MarkingTechType.PhotographicOther);
            mnarkingTechMap.Add(MarkTechValues.thermalDiffusion, MarkingTechType.ThermalDiffusion);
            mnarkingTechMap.Add(MarkTechValues.thermalOther, MarkingTechType.ThermalOther);
            mnarkingTechMap.Add(MarkTechValues.thermalSensitive, MarkingTechType.ThermalSensitive);
            mnarkingTechMap.Add(MarkTechValues.thermalTransfer, MarkingTechType.ThermalTransfer);
            mnarkingTechMap.Add(MarkTechValues.typesetter, MarkingTechType.TypeSetter);
            mnarkingTechMap.Add(MarkTechValues.unknown, MarkingTechType.Unknown);
        }

        /// <summary>
        /// Local discovery codes are kept as strings and returned unchanged by GetRealValue.
        /// </summary>
        private void BuildDiscoveryTypeMap()
        {
             discoveryTypeMap = new System.Collections.Hashtable();

            discoveryTypeMap.Add(DiscoveryTypeEnum.CentreWare_Internet_Services, 27.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.csp,25.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.centrewareProxy, 28.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.Unknown,0.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.fiery, 8.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.IntranetService,16.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.mentor, 9.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.prfac_lc, 5.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.prfac_netservices,6.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.prfac_spawner, 3.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.prfac_tipd_http, 4.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.prfac_tipd_ipx, 2.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.Print__OK, 12.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.smart700,1.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.smart700_ActiveScite, 11.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.snmp, 7.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.WebTools_Express, 23.ToString());
            discoveryTypeMap.Add(DiscoveryTypeEnum.XPS, 24.ToString());

        }


        /// <summary>
        /// The codes are strings and are passed on verbatim, so "10" stays the text "10" and is not
        /// converted to a number.
        /// </summary>
        private void BuildIconTypeMap()
        {
            iconTypeMap = new System.Collections.Hashtable();
            iconTypeMap.Add(IconTypeEnum.black, "1");
            iconTypeMap.Add(IconTypeEnum.blue, "2");
            iconTypeMap.Add(IconTypeEnum.gray, "4");
            iconTypeMap.Add(IconTypeEnum.multicolor, "10");
            iconTypeMap.Add(IconTypeEnum.red, "20");
            iconTypeMap.Add(IconTypeEnum.yellow, "40");
        }

        /// <summary>
        /// Fax/scan icons use their own codes. Only the four listed colours map; any other icon
        /// type logs a warning and yields "".
        /// </summary>
        private void BuildFSIconTypeMap()
        {
            fsIconTypeMap = new System.Collections.Hashtable();
            fsIconTypeMap.Add(IconTypeEnum.black, "1");
            fsIconTypeMap.Add(IconTypeEnum.blue, "2");
            fsIconTypeMap.Add(IconTypeEnum.gray, "4");            
            fsIconTypeMap.Add(IconTypeEnum.yellow, "8");
        }

       

        /// <summary>
        /// Only these four printer types have local codes; others log a warning and yield "".
        /// </summary>
        private void BuildPrinterTypeMap()
        {
            pTypeMap = new System.Collections.Hashtable();
            pTypeMap.Add(PrinterTypeEnum.color, "1");
            pTypeMap.Add(PrinterTypeEnum.colorfy, "2");
            pTypeMap.Add(PrinterTypeEnum.monochrome, "3");
            pTypeMap.Add(PrinterTypeEnum.sdFolio, "8");
        }

        /// <summary>
        /// The local variable indexes are boxed ints and are turned into strings with ToString()
        /// when a filter row is written. Indexes are not in enum order, so each pair must be kept
        /// as it stands. Hashtable.Add throws if a key is repeated.
        /// </summary>
        public void BuildVariableEnumTable()
        {
            varEnumTable = new System.Collections.Hashtable();
            varEnumTable.Add(VariableEnum._BLACKTRANSIREQ, 0);
            varEnumTable.Add(VariableEnum._CMYKTRANSIREQ, 1);
            varEnumTable.Add(VariableEnum._CMYTRANSIREQ, 2);
            varEnumTable.Add(VariableEnum._IMGTRANSIREQ, 3);
            varEnumTable.Add(VariableEnum._OPTRANSIREQ, 4);
            varEnumTable.Add(VariableEnum._UNKTRANSIREQ, 5);
            varEnumTable.Add(VariableEnum._BTAG1er, 20);
            varEnumTable.Add(VariableEnum._BTAG1tn, 40);
            varEnumTable.Add(VariableEnum._BTAG1wu, 60);
            varEnumTable.Add(VariableEnum._BTAG2er, 80);
            varEnumTable.Add(VariableEnum._BTAG2tn, 100);
            varEnumTable.Add(VariableEnum._BTAG2wu, 120);
            varEnumTable.Add(VariableEnum._BTAG3er, 140);
            varEnumTable.Add(VariableEnum._BTAG3tn, 160);
            varEnumTable.Add(VariableEnum._BTAG3wu, 170);
            varEnumTable.Add(VariableEnum._BTAG4er, 180);
            varEnumTable.Add(VariableEnum._BTAG4tn, 190);
            varEnumTable.Add(VariableEnum._BTAG4wu, 200);
            varEnumTable.Add(VariableEnum._BTAG5er, 220);
            varEnumTable.Add(VariableEnum._BTAG5tn, 240);
            varEnumTable.Add(VariableEnum._BTAG5wu, 260);
            varEnumTable.Add(VariableEnum._CTAG1er, 280);
            varEnumTable.Add(VariableEnum._CTAG1tn, 300);
            varEnumTable.Add(VariableEnum._CTAG1wu, 310);
            varEnumTable.Add(VariableEnum._CTAG2er, 320);
            varEnumTable.Add(VariableEnum._CTAG2tn, 340);
            varEnumTable.Add(VariableEnum._CTAG2wu, 360);
            varEnumTable.Add(VariableEnum._CTAG3er, 370);
            varEnumTable.Add(VariableEnum._CTAG3tn, 380);
            varEnumTable.Add(VariableEnum._CTAG3wu, 400);
            varEnumTable.Add(VariableEnum._CTAG4er, 420);
            varEnumTable.Add(VariableEnum._CTAG4tn, 430);
            varEnumTable.Add(VariableEnum._CTAG4wu, 440);
            varEnumTable.Add(VariableEnum._CTAG5er, 460);
            varEnumTable.Add(VariableEnum._CTAG5tn, 480);
            varEnumTable.Add(VariableEnum._CTAG5wu, 500);
            varEnumTable.Add(VariableEnum._ITAG1er, 520);
            varEnumTable.Add(VariableEnum._ITAG1tn, 540);
            varEnumTable.Add(VariableEnum._ITAG1wu, 560);
            varEnumTable.Add(VariableEnum._ITAG2er, 580);
            varEnumTable.Add(VariableEnum._ITAG2tn, 600);
            varEnumTable.Add(VariableEnum._ITAG2wu, 620);
            varEnumTable.Add(VariableEnum._ITAG3er, 640);
            varEnumTable.Add(VariableEnum._ITAG3tn, 660);
            varEnumTable.Add(VariableEnum._ITAG3wu, 680);
            varEnumTable.Add(VariableEnum._ITAG4er, 700);
            varEnumTable.Add(VariableEnum._ITAG4tn, 720);
            varEnumTable.Add(VariableEnum._ITAG4wu, 730);
            varEnumTable.Add(VariableEnum._ITAG5er, 740);
            varEnumTable.Add(VariableEnum._ITAG5tn, 750);
            varEnumTable.Add(VariableEnum._ITAG5wu, 760);
            varEnumTable.Add(VariableEnum._OTAG1er, 780);
            varEnumTable.Add(VariableEnum._OTAG1tn, 781);
            varEnumTable.Add(VariableEnum._OTAGORANGE1er, 1415);
            varEnumTable.Add(VariableEnum._OTAG1wu, 782);
            varEnumTable.Add(VariableEnum._OTAGORANGE1tn, 1420);
            varEnumTable.Add(VariableEnum._OTAG2er, 783);
            varEnumTable.Add(VariableEnum._OTAG2tn, 784);
            varEnumTable.Add(VariableEnum._OTAG2wu, 785);
            varEnumTable.Add(VariableEnum._OTAG3er, 786);
            varEnumTable.Add(VariableEnum._OTAG3tn, 787);
            varEnumTable.Add(VariableEnum._OTAG3wu, 788);
            varEnumTable.Add(VariableEnum._OTAG4er, 789);
            varEnumTable.Add(VariableEnum._OTAG4tn, 790);
            varEnumTable.Add(VariableEnum._OTAG4wu, 791);
            varEnumTable.Add(VariableEnum._OTAG5er, 792);
            varEnumTable.Add(VariableEnum._OTAG5tn, 793);
            varEnumTable.Add(VariableEnum._OTAG5wu, 794);
            varEnumTable.Add(VariableEnum._LTAG1er, 796);
            varEnumTable.Add(VariableEnum._LTAG1tn, 797);
            varEnumTable.Add(VariableEnum._LTAG1wu, 798);
            varEnumTable.Add(VariableEnum._LTAG2er, 799);
            varEnumTable.Add(VariableEnum._LTAG2tn, 800);
            varEnumTable.Add(VariableEnum._LTAG2wu, 820);
            varEnumTable.Add(VariableEnum._LTAG3er, 840);
            varEnumTable.Add(VariableEnum._LTAG3tn, 860);
            varEnumTable.Add(VariableEnum._LTAG3wu, 870);
            varEnumTable.Add(VariableEnum._LTAG4er, 880);
            varEnumTable.Add(VariableEnum._LTAG4tn, 900);
            varEnumTable.Add(VariableEnum._LTAG4wu, 920);
            varEnumTable.Add(VariableEnum._LTAG5er, 940);
            varEnumTable.Add(VariableEnum._LTAG5tn, 960);
            varEnumTable.Add(VariableEnum._LTAG5wu, 980);
            varEnumTable.Add(VariableEnum._MTAG1er, 981);
            varEnumTable.Add(VariableEnum._MTAG1tn, 982);
            varEnumTable.Add(VariableEnum._MTAG1wu, 983);
            varEnumTable.Add(VariableEnum._MTAG2er, 984);
            varEnumTable.Add(VariableEnum._MTAG2tn, 1000);
            varEnumTable.Add(VariableEnum._MTAG2wu, 1020);
            varEnumTable.Add(VariableEnum._MTAG3er, 1040);
            varEnumTable.Add(VariableEnum._MTAG3tn, 1050);
            varEnumTable.Add(VariableEnum._MTAG3wu, 1055);
            varEnumTable.Add(VariableEnum._MTAG4er, 1060);
            varEnumTable.Add(VariableEnum._MTAG4tn, 1080);
            varEnumTable.Add(VariableEnum._MTAG4wu, 1100);
            varEnumTable.Add(VariableEnum._MTAG5er, 1120);
            varEnumTable.Add(VariableEnum._MTAG5tn, 1140);
            varEnumTable.Add(VariableEnum._MTAG5wu, 1160);
            varEnumTable.Add(VariableEnum._YTAG1er, 1200);
            varEnumTable.Add(VariableEnum._YTAG1tn, 1201);
            varEnumTable.Add(VariableEnum._YTAG1wu, 1202);
            varEnumTable.Add(VariableEnum._YTAG2er, 1203);
            varEnumTable.Add(VariableEnum._YTAG2tn, 1210);
            varEnumTable.Add(VariableEnum._YTAG2wu, 1211);
            varEnumTable.Add(VariableEnum._YTAG3er, 1212);
            varEnumTable.Add(VariableEnum._YTAG3tn, 1213);
            varEnumTable.Add(VariableEnum._YTAG3wu, 1220);
            varEnumTable.Add(VariableEnum._YTAG4er, 1230);
            varEnumTable.Add(VariableEnum._YTAG4tn, 1240);
            varEnumTable.Add(VariableEnum._YTAG4wu, 1250);
            varEnumTable.Add(VariableEnum._YTAG5er, 1260);
            varEnumTable.Add(VariableEnum._YTAG5tn, 1280);
            varEnumTable.Add(VariableEnum._AcSelected, 1400);
            varEnumTable.Add(VariableEnum._AuxAssert, 1430);
            varEnumTable.Add(VariableEnum._AuxClr, 1431);
            varEnumTable.Add(VariableEnum._AuxDeAssert, 1433);
            varEnumTable.Add(VariableEnum._AuxTone9100Hz, 1432);
            varEnumTable.Add(VariableEnum._AuxPlayTone, 1434);
            varEnumTable.Add(VariableEnum._BELT_L1er, 1985);
            varEnumTable.Add(VariableEnum._BELT_L2er, 1990);
            varEnumTable.Add(VariableEnum._BELT_L4er, 1980);
            varEnumTable.Add(VariableEnum._CartMisMatch, 1390);
        }

       

        /// <summary>
        /// NULL maps to the empty string, so a row with that operand gets "" as its operator index.
        /// </summary>
        private void BuildOperEnumTable()
        {
            operEnumTable = new System.Collections.Hashtable();
            operEnumTable.Add(OperandTypeEnum.noop, "0");
            operEnumTable.Add(OperandTypeEnum.andAtomic, "1");
            operEnumTable.Add(OperandTypeEnum.andNonAtomic, "2");
            operEnumTable.Add(OperandTypeEnum.orAtomic, "3");
            operEnumTable.Add(OperandTypeEnum.orNonAtomic, "4");
            operEnumTable.Add(OperandTypeEnum.NULL, "");
        }

        /// <summary>
        /// Several conditions share one code, so a code alone does not identify the condition, and
        /// this table cannot be inverted.
        /// </summary>
        private void BuildCondEnumTable()
        {
            condEnumTable = new System.Collections.Hashtable();
            condEnumTable.Add(ConditionEnum.equal, "0");
            condEnumTable.Add(ConditionEnum.lessthan, "1");
            condEnumTable.Add(ConditionEnum.greaterthan, "0");
            condEnumTable.Add(ConditionEnum.doesntequal, "1");
            condEnumTable.Add(ConditionEnum.maxNumberExceeded, "2");
            condEnumTable.Add(ConditionEnum.hasbits, "3");
            condEnumTable.Add(ConditionEnum.doesntcontain, "4");
            condEnumTable.Add(ConditionEnum.contain, "5");
            condEnumTable.Add(ConditionEnum.doesntbegin, "6");
            condEnumTable.Add(ConditionEnum.begin, "7");
            condEnumTable.Add(ConditionEnum.equalstring, "8");
            condEnumTable.Add(ConditionEnum.shorterthan, "2");
            condEnumTable.Add(ConditionEnum.doesntmatchbit, "3");
            condEnumTable.Add(ConditionEnum.matchesbit, "4");
            condEnumTable.Add(ConditionEnum.maxNumberNotExceeded, "5");
            condEnumTable.Add(ConditionEnum.lessthanOrEq, "0");
            condEnumTable.Add(ConditionEnum.greaterthanOrEq, "1");
            condEnumTable.Add(ConditionEnum.asolessthanOrEq, "2");
            condEnumTable.Add(ConditionEnum.asogreaterthanOrEq, "3");
            condEnumTable.Add(ConditionEnum.asohaschanged, "4");
            condEnumTable.Add(ConditionEnum.beginstring, "7");
            condEnumTable.Add(ConditionEnum.equalstringignorecase, "8");
        }

        /// <summary>
        /// Values are boxed ints and are read back with an (int) unbox, so they must stay int. Many
        /// value types share a control index.
        /// </summary>
        private void BuildVarTypeEnumTable()
        {
            varTypeEnumTable = new System.Collections.Hashtable();
            varTypeEnumTable.Add(ExpValueTypeEnum._int, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.percent, 4);
            varTypeEnumTable.Add(ExpValueTypeEnum.num, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.discoveryType, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.string_8bit, 0);
            varTypeEnumTable.Add(ExpValueTypeEnum.reply8bitbool, 6);
            varTypeEnumTable.Add(ExpValueTypeEnum.reply16bitbool, 5);
            varTypeEnumTable.Add(ExpValueTypeEnum.faxscanIconType, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.finisherType, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.iconType, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.pausedbool, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.noconfigfile, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.calibrationrequired, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.markTech, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.pcl, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.printerStatus, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.printerType, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.selected, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.notselected, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.numwrap, 3);
            varTypeEnumTable.Add(ExpValueTypeEnum.onoffbool, 3);
            varTypeEnumTable.Add(ExpValueTypeEnum.asoidleenterbw, 3);
            varTypeEnumTable.Add(ExpValueTypeEnum.defaultbool, 2);
            varTypeEnumTable.Add(ExpValueTypeEnum.enabledbool, 7);
            varTypeEnumTable.Add(ExpValueTypeEnum.seriallog, 2);
            varTypeEnumTable.Add(ExpValueTypeEnum.postscript, 2);
            varTypeEnumTable.Add(ExpValueTypeEnum.date, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.datespan, 1);
            varTypeEnumTable.Add(ExpValueTypeEnum.managed, 0);
        }

        /// <summary>
        /// Maps service status values to local PrinterStatusIDType values.
        /// </summary>
        private void BuildPStatusMap()
        {
            pStatusMap = new System.Collections.Hashtable();
            pStatusMap.Add(PrinterStatusValues.ATTENTION_SERVICE_REQ, PrinterStatusIDType.ServiceReq);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_OFFLINE, PrinterStatusIDType.Offline);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_PAPER_JAM, PrinterStatusIDType.PaperJam);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_DOOR_OPEN, PrinterStatusIDType.DoorOpen);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_NO_TONER,PrinterStatusIDType.NoToner);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_TONER_LOW, PrinterStatusIDType.TonerLow);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_NO_PAPER, PrinterStatusIDType.NoPaper);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_LOW_PAPER, PrinterStatusIDType.LowPaper);           
            pStatusMap.Add(PrinterStatusValues.ATTENTION_OVERDUE_PREVENT_MAINT, PrinterStatusIDType.OverduePreventMaint);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_IN_INPUT_TRAY_EMPTY, PrinterStatusIDType.InputTrayEmpty);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_OUT_OUTPUT_TRAY_FULL, PrinterStatusIDType.OutputFull);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_OUT_OUTPUT_TRAY_NEARFULL, PrinterStatusIDType.OutputNearFull);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_MARKER_SUPPLY_MISSING, PrinterStatusIDType.MarkerSupplyMissing);           
            pStatusMap.Add(PrinterStatusValues.ATTENTION_OUT_OUTPUT_TRAY_MISSING, PrinterStatusIDType.OutputTrayMissing);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_IN_INPUT_TRAY_MISSING, PrinterStatusIDType.InputTrayMissing);
            pStatusMap.Add(PrinterStatusValues.ATTENTION_UNSPECIFIED, PrinterStatusIDType.Unspecified);            
            pStatusMap.Add(PrinterStatusValues.READY_UP_AND_RUNNING, PrinterStatusIDType.UpAndRunning);
            pStatusMap.Add(PrinterStatusValues.READY_WARNING, PrinterStatusIDType.Warning);
            pStatusMap.Add(PrinterStatusValues.READY_TESTING, PrinterStatusIDType.Testing);
            pStatusMap.Add(PrinterStatusValues.ACTIVE_ERROR, PrinterStatusIDType.Error);
            pStatusMap.Add(PrinterStatusValues.ACTIVE_PRINTING, PrinterStatusIDType.Printing);
            pStatusMap.Add(PrinterStatusValues.ACTIVE_WARMING_UP, PrinterStatusIDType.WarmingUp);
            pStatusMap.Add(PrinterStatusValues.UKNOWN_NO_RESPONSE, PrinterStatusIDType.NoResponse);
            pStatusMap.Add(PrinterStatusValues.UNSPECIFIED_WARNING, PrinterStatusIDType.UnspecWarn);
            pStatusMap.Add(PrinterStatusValues.UNSPECIFIED_ERROR, PrinterStatusIDType.UnspecError);
            pStatusMap.Add(PrinterStatusValues.OFFLINE_ONLY, PrinterStatusIDType.OfflineOnly);
            pStatusMap.Add(PrinterStatusValues.OFFLINE_SERVICE_REQ, PrinterStatusIDType.OfflineServiceReq);
            pStatusMap.Add(PrinterStatusValues.QUEUE_PAUSED, PrinterStatusIDType.QueuePaused);
            pStatusMap.Add(PrinterStatusValues.QUEUE_DELETING_JOB, PrinterStatusIDType.QueueDeletingJob);
            pStatusMap.Add(PrinterStatusValues.QUEUE_MANUAL_FEED, PrinterStatusIDType.QueueManualFeed);
            pStatusMap.Add(PrinterStatusValues.QUEUE_PAPER_PROBLEM, PrinterStatusIDType.QueuePaperProblem);
            pStatusMap.Add(PrinterStatusValues.QUEUE_IO_ACTIVE, PrinterStatusIDType.QueueIOActive);
            pStatusMap.Add(PrinterStatusValues.QUEUE_BUSY, PrinterStatusIDType.QueueBusy);
            pStatusMap.Add(PrinterStatusValues.QUEUE_WAITING, PrinterStatusIDType.QueueWaiting);
            pStatusMap.Add(PrinterStatusValues.QUEUE_INITIALIZING, PrinterStatusIDType.QueueInitializing);
            pStatusMap.Add(PrinterStatusValues.QUEUE_PAGE_PUNT, PrinterStatusIDType.QueuePagePunt);
            pStatusMap.Add(PrinterStatusValues.QUEUE_INTERVENTION, PrinterStatusIDType.QueueIntervention);
            pStatusMap.Add(PrinterStatusValues.QUEUE_NO_MEMORY, PrinterStatusIDType.QueueNoMemory);
            pStatusMap.Add(PrinterStatusValues.QUEUE_ACCESS_DENIED, PrinterStatusIDType.QueueAccessDenied);
            pStatusMap.Add(PrinterStatusValues.UNSPECIFIED_TECH_DISPATCH_REQ, PrinterStatusIDType.TechDispatchReq);

        }

        /// <summary>
        /// The codes are kept as hex text because the larger ones, such as "0x100000000", exceed 32
        /// bits. They are joined into the "S-" list that is persisted for status filter rows.
        /// </summary>
        private void BuildPrinterStatusHexMap()
        {
            pStatusMapH = new System.Collections.Hashtable();
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_SERVICE_REQ, "0x1");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_OFFLINE, "0x2");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_PAPER_JAM, "0x4");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_DOOR_OPEN, "0x8");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_NO_TONER, "0x10");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_TONER_LOW, "0x20");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_NO_PAPER, "0x40");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_LOW_PAPER, "0x80");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_OVERDUE_PREVENT_MAINT,"0x200");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_IN_INPUT_TRAY_EMPTY, "0x400");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_OUT_OUTPUT_TRAY_FULL, "0x800");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_OUT_OUTPUT_TRAY_NEARFULL, "0x1000");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_MARKER_SUPPLY_MISSING, "0x2000");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_OUT_OUTPUT_TRAY_MISSING, "0x4000");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_IN_INPUT_TRAY_MISSING, "0x8000");
            pStatusMapH.Add(PrinterStatusValues.ATTENTION_UNSPECIFIED, "0x10000");            
            pStatusMapH.Add(PrinterStatusValues.READY_UP_AND_RUNNING, "0x20000");
            pStatusMapH.Add(PrinterStatusValues.READY_WARNING, "0x40000");
            pStatusMapH.Add(PrinterStatusValues.READY_TESTING, "0x80000");
            pStatusMapH.Add(PrinterStatusValues.ACTIVE_ERROR, "0x100000");
            pStatusMapH.Add(PrinterStatusValues.ACTIVE_PRINTING, "0x1000000");
            pStatusMapH.Add(PrinterStatusValues.ACTIVE_WARMING_UP, "0x2000000");
            pStatusMapH.Add(PrinterStatusValues.UKNOWN_NO_RESPONSE, "0x4000000");
            pStatusMapH.Add(PrinterStatusValues.UNSPECIFIED_WARNING, "0x8000000");
            pStatusMapH.Add(PrinterStatusValues.UNSPECIFIED_ERROR, "0x10000000");
            pStatusMapH.Add(PrinterStatusValues.OFFLINE_ONLY, "0x20000000");
            pStatusMapH.Add(PrinterStatusValues.OFFLINE_SERVICE_REQ, "0x40000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_PAUSED, "0x80000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_DELETING_JOB, "0x100000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_MANUAL_FEED, "0x200000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_PAPER_PROBLEM, "0x400000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_IO_ACTIVE, "0x800000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_BUSY, "0x1000000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_WAITING, "0x2000000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_INITIALIZING, "0x4000000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_PAGE_PUNT, "0x8000000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_INTERVENTION, "0x10000000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_NO_MEMORY, "0x20000000000");
            pStatusMapH.Add(PrinterStatusValues.QUEUE_ACCESS_DENIED, "0x40000000000");
            pStatusMapH.Add(PrinterStatusValues.UNSPECIFIED_TECH_DISPATCH_REQ, "0x80000000000");

        }

       

        /// <summary>
        /// Each table is built only while its field is null, so repeated calls are cheap and a
        /// table assigned beforehand is kept. StoreAlerts depends on all of them being present.
        /// </summary>
        protected void BuildMaps()
        {
            if (finishingTypeMap == null) BuildFinishingTypeMap();
            if (mnarkingTechMap == null) BuildMarkingTechMap();            
            if (varEnumTable == null) BuildVariableEnumTable();
            if (operEnumTable == null) BuildOperEnumTable();
            if (condEnumTable == null) BuildCondEnumTable();
            if (varTypeEnumTable == null) BuildVarTypeEnumTable();
            if (pStatusMap == null) BuildPStatusMap();
            if (pTypeMap == null) BuildPrinterTypeMap();
            if (iconTypeMap == null) BuildIconTypeMap();
            if (fsIconTypeMap == null) BuildFSIconTypeMap();
            if (pStatusMapH == null) BuildPrinterStatusHexMap();
            if (discoveryTypeMap == null) BuildDiscoveryTypeMap();
        }

        /// <summary>
        /// Replaces all local notify profiles with the given ones. aps must not be null, because
        /// the foreach would throw.
        /// </summary>
        public virtual void StoreAlerts(AlertProfileType[] aps)
        {
            BuildMaps();
            NotifyProfiles prof = new NotifyProfiles();
            // Every stored notify profile is removed before any new one is added, so the call
            // replaces the whole set. A profile that is skipped or throws part way is simply
            // absent afterwards; nothing earlier is restored.
            prof.DeleteAll();

            // Retention is kept in days but profile intervals are in minutes, so the current
            // setting is converted once before the loop. For example, 7 days gives 7 * 24 * 60 =
            // 10080 minutes. This value is updated whenever a profile raises the setting, so a
            // later profile with a shorter interval does not lower the retention.
            int minAlertThresholdisInMIN = Common.getAlertThresholdDaysToKeep() * 24 * 60;

            //call xDM stuff to store aps
            foreach (AlertProfileType ap in aps)
            {
                // A profile missing alert types, device membership or an id is skipped silently
                // and gets no group, filters or notify profile.
                if (ap.alertTypes != null && ap.deviceMembership != null && ap.profileId != null)
                {                   
                    Group g = new Group();
                    g.groupName = ap.profileName+ AlertGroupExtension;
                    // Single quotes are doubled for SQL string quoting. The doubled form is what
                    // gets stored as the group name, so a name with an apostrophe keeps "''" in
                    // it.
                    g.groupName = g.groupName.Replace("'", "''");

                    g.ownerName = AlertGroupOwner;
                    // The group is saved first only to obtain its id, because each filter row
                    // below needs it. It is saved again after its filter expression has been
                    // built.
                    g.groupID = DeviceGroupManager.AddorUpdateGroup(g);

                    DataTable table = new DataTable("groupFilters");
                    table.Columns.Add("gf_rowOperatorIndex", typeof(string));
                    table.Columns.Add("gf_leftParens", typeof(int));
                    table.Columns.Add("gf_conditionControlIndex", typeof(int));
                    table.Columns.Add("gf_variableIndex", typeof(string));
                    table.Columns.Add("gf_value", typeof(string));
                    table.Columns.Add("gf_conditionControlSelectedIndex", typeof(string));
                    table.Columns.Add("gf_rightParens", typeof(int));

                    DataTable alertFilterTable = new DataTable("alertFilters");
                    alertFilterTable.Columns.Add("rowOperatorIndex", typeof(string));
                    alertFilterTable.Columns.Add("leftParens", typeof(int));
                    alertFilterTable.Columns.Add("conditionControlIndex", typeof(int));
                    alertFilterTable.Columns.Add("variableIndex", typeof(string));
                    alertFilterTable.Columns.Add("value", typeof(string));
                    alertFilterTable.Columns.Add("conditionControlSelectedIndex", typeof(string));
                    alertFilterTable.Columns.Add("rightParens", typeof(int));

                    GroupFilterDB gfdb = new GroupFilterDB(DBUtils.DBConn);

                    foreach (FilterRowType f in ap.deviceMembership)
                    {
                        int groupID = g.groupID;
                        int rowID = f.index;
                        string rowOperatorIndex = (string)operEnumTable[f.operand];
                        int placeHolder = f.leftParens;
                        // Every lookup in this block assumes the source value is present in its
                        // table. A missing variable or value type gives a null, and ToString() or
                        // the (int) unbox on that null throws NullReferenceException. A missing
                        // operand or condition yields a null string instead.
                        string variableIndex = varEnumTable[f.variable].ToString();
                        int cSi = (int)varTypeEnumTable[f.value.valueType];
                        string conditionControlSelectedIndex = (string)condEnumTable[f.condition];
                        string filterValue = f.value.serializedText;

                        int right = f.rightParens;

                        string realVal = "";
                        string hexVal = "";
                        string dbVal = "";

                        // A printer status value may list several statuses separated by ';'. Each
                        // token must be an exact PrinterStatusValues name. Enum.Parse here is
                        // outside GetRealValue's try block, so an unknown token throws out of
                        // StoreAlerts.
                        if (f.value.valueType == ExpValueTypeEnum.printerStatus)
                        {
                            string[] statusArray = filterValue.Split(separatorChar);

                            foreach (string s in statusArray)
                            {
                                // GetRealValue has no printerStatus branch, so this returns the
                                // token unchanged. dbVal therefore carries names while hexVal
                                // carries the hex codes.
                                string status = GetRealValue(ExpValueTypeEnum.printerStatus, s);
                                dbVal += "S-" + status + ",";
                                hexVal += "S-" + (string)pStatusMapH[(PrinterStatusValues)Enum.Parse(typeof(PrinterStatusValues), s)] + ",";
                            }

                            // Split always yields at least one token, so both strings end in a
                            // comma and are at least that long; the comma is trimmed off. For
                            // example, "ATTENTION_PAPER_JAM;ATTENTION_DOOR_OPEN" gives realVal
                            // "S-0x4,S-0x8" and dbVal
                            // "S-ATTENTION_PAPER_JAM,S-ATTENTION_DOOR_OPEN".
                            realVal = hexVal.Substring(0, hexVal.Length - 1);
                            dbVal = dbVal.Substring(0, dbVal.Length - 1);
                        }
                        else if (f.value.valueType == ExpValueTypeEnum.managed)
                        {
                            // The match is exact and case-sensitive; any other text, including
                            // "managed", is stored as "0".
                            if (f.value.serializedText == "MANAGED")
                            {
                                filterValue = "1";
                            }
                            else
                            {
                                filterValue = "0";
                            }
                            realVal = filterValue;
                            dbVal = realVal;
                        }
                        else
                        {
                            realVal = GetRealValue(f.value.valueType, filterValue);
                            dbVal = realVal;                            
                        }

                        // The persisted row gets realVal, which is the hex form for statuses. The
                        // in-memory table below gets dbVal, which is the form used to generate the
                        // group's SQL filter expression. The two differ only for printerStatus.
                        gfdb.addFilterRow(groupID, rowID, rowOperatorIndex, placeHolder, variableIndex, cSi, conditionControlSelectedIndex, realVal, right);

                        table.Rows.Add(new Object[] { rowOperatorIndex, placeHolder, cSi, variableIndex, dbVal, conditionControlSelectedIndex, right });
                    }                    
                    groupFilterUtil ggg = new groupFilterUtil();
                    g.filterInExpression = ggg.GenerateSQLFilterExpression(table);
                    // This second save stores the filter expression built from all membership rows
                    // on the same group id.
                    DeviceGroupManager.AddorUpdateGroup(g);

                    // A null filter array and an empty one are treated the same.
                    bool bAlertFilters = ap.alertFilters != null && ap.alertFilters.Length != 0;

                    if (bAlertFilters)
                    {
                        // Only the rows are removed; the columns stay. The group expression has
                        // already been generated from these rows at this point.
                        table.Clear();
                        AlertFilterBusiness ap_business = new AlertFilterBusiness();
                        foreach (FilterRowType f in ap.alertFilters)
                        {
                                AlertFilter alertFilter = new AlertFilter();
                                alertFilter.ProfileID = ap.profileId;
                                alertFilter.RowID = f.index;
                                alertFilter.RowOperatorIndex = (string)operEnumTable[f.operand];
                                alertFilter.LeftParens = f.leftParens;
                                alertFilter.VariableIndex = varEnumTable[f.variable].ToString();
                                alertFilter.ConditionControlIndex = (int)varTypeEnumTable[f.value.valueType];
                                alertFilter.ConditionControlSelectedIndex = (string)condEnumTable[f.condition];
                                // Alert filter values are stored as the raw serialized text and
                                // are not mapped through GetRealValue the way membership values
                                // are.
                                alertFilter.FilterValue = f.value.serializedText;
                                alertFilter.RightParens = f.rightParens;

                                ap_business.Insert(alertFilter);
                                alertFilterTable.Rows.Add(new Object[] { alertFilter.RowOperatorIndex, alertFilter.LeftParens, alertFilter.ConditionControlIndex, alertFilter.VariableIndex, alertFilter.FilterValue, alertFilter.ConditionControlSelectedIndex, alertFilter.RightParens });
                        }
                    }

                    // A missing trailing threshold is replaced on the incoming object itself with
                    // -1 minutes. Later code treats -1 as "none", so this default and the check
                    // below must agree.
                    if (ap.thresholdTrailing == null)
                    {
                        ap.thresholdTrailing = new ThresholdType();
                        ap.thresholdTrailing.interval = -1;
                        ap.thresholdTrailing.intervalType = IntervalType.minutes;
                    }
                    string mailList = "";                    

                    TimeSpanUnits timeSpanUnit = ConvertToTimeSpanUnits(ap.threshold.intervalType);
                    TimeSpanUnits trailingTimeSpanUnit = ConvertToTimeSpanUnits(ap.thresholdTrailing.intervalType);


                    // When alert filters exist, the AlertExpression bit is added to the mask as
                    // well.
                    PrinterStatusIDType statusMask = GetStatusMaskFromAlertTypes(ap.alertTypes, bAlertFilters);
                    
                    AlertFilterBusiness alertFilterBiz = new AlertFilterBusiness();
                    
                    string languageCode = null;
                    string countryCode = null;

                    if (ap.threshold.interval >= minAlertThresholdisInMIN)
                    {
                        // Converts minutes back to whole days, rounding up by one so the retention
                        // covers the whole interval. For example, 10080 minutes gives 7 + 1 = 8
                        // days, and 1500 minutes gives 1 + 1 = 2 days because integer division
                        // truncates. ap.threshold is dereferenced without a null check, so every
                        // stored profile must carry one.
                        Common.setAlertThresholdDaysToKeep((int)ap.threshold.interval / 24 / 60 + 1);
                        minAlertThresholdisInMIN = Common.getAlertThresholdDaysToKeep() * 24 * 60;
                    }
                    // -1 marks a profile with no trailing threshold (see the default set above),
                    // so that value must not change retention.
                    if (-1 != ap.thresholdTrailing.interval && ap.thresholdTrailing.interval >= minAlertThresholdisInMIN && ap.thresholdTrailing.interval > ap.threshold.interval)
                    {
                        Common.setAlertThresholdDaysToKeep((int)ap.thresholdTrailing.interval / 24 / 60 + 1);
                        minAlertThresholdisInMIN = Common.getAlertThresholdDaysToKeep() * 24 * 60;
                    }
                    Obrefen.CWW.CWWLib.ExtendedStatusMasks xStatus = new ExtendedStatusMasks();
                    xStatus.SuppliesMask = GetStatusMaskFromSuppliesMask(ap.printerExtendedSuppliesType);
                    prof.AddNotifyProfile(ap.profileId, ap.profileName, (long)statusMask, xStatus, g.groupID, mailList, ap.threshold.interval, (int)timeSpanUnit, ap.thresholdTrailing.interval, (int)trailingTimeSpanUnit , ap.enabled,countryCode);
                }
            }
        }

        /// <summary>
        /// Accepts one date or two separated by ';'. Each date becomes seven comma-separated parts:
        /// year, month, day, hour, minute, second and millisecond. Two dates give fourteen parts.
        /// Parts after the second are ignored. DateTime.Parse uses the current culture and throws
        /// FormatException on bad text.
        /// </summary>
        protected string GetDateValue(string val)
        {
            string ret = "";
            DateTime date1;
            DateTime date2 = DateTime.MinValue;
            if (val.IndexOf(separatorChar[0]) != -1)
            {
                string[] dates = val.Split(separatorChar);
                date1 = DateTime.Parse(dates[0]);
                date2 = DateTime.Parse(dates[1]);
            }
            else date1 = DateTime.Parse(val);
            ret = date1.Year + "," + date1.Month + "," + date1.Day + "," +
                date1.Hour + "," + date1.Minute + "," + date1.Second + "," + date1.Millisecond;
            // A second date equal to DateTime.MinValue cannot be told apart from "no second date",
            // so it is left out.
            if (!date2.Equals(DateTime.MinValue))
            {
                ret = ret + "," + date2.Year + "," + date2.Month + "," + date2.Day + "," +
                    date2.Hour + "," + date2.Minute + "," + date2.Second + "," + date2.Millisecond;
            }
            return ret;
        }
       
        /// <summary>
        /// Converts a serialized enum name to its local code for the mapped value types; all other
        /// types pass through unchanged. Enum.Parse is case-sensitive. An unknown name, null input
        /// or overflow is logged and yields "". A name that parses but has no table entry logs a
        /// warning and also yields "".
        /// </summary>
        protected string GetRealValue(ExpValueTypeEnum type, string val)
        {
            string ret = "";
            try
            {
                if (type == ExpValueTypeEnum.finisherType)
                {
                    // Finisher and marking tech entries are boxed ints and need the (int) unbox.
                    // The other tables hold strings.
                    Object oVal = finishingTypeMap[(FinisherTypeEnum)Enum.Parse(typeof(FinisherTypeEnum), val)];
                    if (oVal != null) ret = ((int)oVal).ToString();
                    else ErrorLog.getInstance().logWarning("FinisherTypeEnum enumeration value: " + val + " from XSM doesn't match with XDM values", this);
                }
                else if (type == ExpValueTypeEnum.markTech)
                {
                    Object oVal = mnarkingTechMap[(MarkTechValues)Enum.Parse(typeof(MarkTechValues), val)];
                    if (oVal != null) ret = ((int)oVal).ToString();
                    else ErrorLog.getInstance().logWarning("MarkingTech enumeration value: " + val + " from XSM doesn't match with XDM values", this);
                }
                else if (type == ExpValueTypeEnum.discoveryType)
                {
                    Object oVal = discoveryTypeMap[(DiscoveryTypeEnum)Enum.Parse(typeof(DiscoveryTypeEnum), val)];
                    if (oVal != null) ret = oVal.ToString();
                    else ErrorLog.getInstance().logWarning("discoveryType enumeration value: " + val + " from XSM doesn't match with XDM values", this);
                }
                else if (type == ExpValueTypeEnum.printerType)
                {
                    Object oVal = pTypeMap[(PrinterTypeEnum)Enum.Parse(typeof(PrinterTypeEnum), val)];
                    if (oVal != null) ret = oVal.ToString();
                    else ErrorLog.getInstance().logWarning("printerType enumeration value: " + val + " from XSM doesn't match with XDM values", this);
                }
                else if (type == ExpValueTypeEnum.iconType)
                {
                    Object oVal = iconTypeMap[(IconTypeEnum)Enum.Parse(typeof(IconTypeEnum), val)];
                    if (oVal != null) ret = oVal.ToString();
                    else ErrorLog.getInstance().logWarning("iconType enumeration value: " + val + " from XSM doesn't match with XDM values", this);
                }
                else if (type == ExpValueTypeEnum.faxscanIconType)
                {
                    Object oVal = fsIconTypeMap[(IconTypeEnum)Enum.Parse(typeof(IconTypeEnum), val)];
                    if (oVal != null) ret = oVal.ToString();
                    else ErrorLog.getInstance().logWarning("faxScanIconType enumeration value: " + val + " from XSM doesn't match with XDM values", this);
                }
                else if (type == ExpValueTypeEnum.date || type == ExpValueTypeEnum.datespan)
                {
                    ret = val;
                }
                else
                {
                    ret = val;
                }
            }
            catch (ArgumentNullException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (OverflowException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            return ret;
        }

        /// <summary>
        /// Any interval type other than days or hours, including future ones, falls back to
        /// minutes.
        /// </summary>
        protected TimeSpanUnits ConvertToTimeSpanUnits(IntervalType t) {

            if (t == IntervalType.days) return TimeSpanUnits.Days;
            else if (t == IntervalType.hours) return TimeSpanUnits.Hours;
            else if (t == IntervalType.minutes) return TimeSpanUnits.Minutes;
            else return TimeSpanUnits.Minutes;

        }

        /// <summary>
        /// Each supply item is matched to ExtendedSuppliesStatus by name, ignoring case, and OR'ed
        /// into the mask. A null array gives 0. A name with no counterpart throws ArgumentException
        /// to the caller.
        /// </summary>
        public ExtendedSuppliesStatus GetStatusMaskFromSuppliesMask(PrinterExtendedSuppliesEnum[] suppliesItems)
        {
            ExtendedSuppliesStatus eStatus = 0;
            if ((suppliesItems != null))
            {
                foreach (PrinterExtendedSuppliesEnum ap in suppliesItems)
                {
                    
                    eStatus |= (ExtendedSuppliesStatus)Enum.Parse(typeof(ExtendedSuppliesStatus), ap.ToString(), true);                    
                }
            }            
            return eStatus;            
        }
        /// <summary>
        /// OR's one status bit per alert type, so duplicates have no extra effect, and types
        /// without a case add nothing. alertItems must not be null. Both tonerLow and tonerlow
        /// exist, and they map to different bits.
        /// </summary>
        public PrinterStatusIDType GetStatusMaskFromAlertTypes(AlertTypeEnum[] alertItems, bool bAlertFilters)
        {
            PrinterStatusIDType statusMask = 0;
            for (int index = 0; index < alertItems.Length; index++)
            {
                switch (alertItems[index])
                {                                       
                    case AlertTypeEnum.paperJam:
                        statusMask |= PrinterStatusIDType.PaperJam;
                        break;
                    case AlertTypeEnum.tonerLow:
                        statusMask |= PrinterStatusIDType.NoToner;
                        break;
                    case AlertTypeEnum.noPaper:
                        statusMask |= PrinterStatusIDType.NoPaper;
                        break;
                    case AlertTypeEnum.serviceReq:
                        statusMask |= PrinterStatusIDType.ServiceReq;
                        break;
                    case AlertTypeEnum.offline:
                        statusMask |= PrinterStatusIDType.Offline;
                        break;
                    case AlertTypeEnum.errorpolling:
                        statusMask |= PrinterStatusIDType.NoResponse;
                        break;
                    case AlertTypeEnum.doorOpen:
                        statusMask |= PrinterStatusIDType.DoorOpen;
                        break;
                    case AlertTypeEnum.lowpaper:
                        statusMask |= PrinterStatusIDType.LowPaper;
                        break;
                    case AlertTypeEnum.tonerlow:
                        statusMask |= PrinterStatusIDType.TonerLow;
                        break;
                    case AlertTypeEnum.unspecWarn:
                        statusMask |= PrinterStatusIDType.UnspecWarn;
                        break;
                    case AlertTypeEnum.unspecError:
                        statusMask |= PrinterStatusIDType.UnspecError;
                        break;
                    case AlertTypeEnum.inputTrayMissing:
                        statusMask |= PrinterStatusIDType.InputTrayMissing;
                        break;
                    case AlertTypeEnum.outputTrayMissing:
                        statusMask |= PrinterStatusIDType.OutputTrayMissing;
                        break;
                    case AlertTypeEnum.markerSupplyMissing:
                        statusMask |= PrinterStatusIDType.MarkerSupplyMissing;
                        break;
                    case AlertTypeEnum.outputTrayNearFull:
                        statusMask |= PrinterStatusIDType.OutputNearFull;
                        break;
                    case AlertTypeEnum.outputTrayFull:
                        statusMask |= PrinterStatusIDType.OutputFull;
                        break;
                    case AlertTypeEnum.inputTrayEmpty:
                        statusMask |= PrinterStatusIDType.InputTrayEmpty;
                        break;
                    case AlertTypeEnum.overduepreventMaint:
                        statusMask |= PrinterStatusIDType.OverduePreventMaint;
                        break;
                    case AlertTypeEnum.offlineOnly:
                        statusMask |= PrinterStatusIDType.OfflineOnly;
                        break;
                    case AlertTypeEnum.offlineServiceReq:
                        statusMask |= PrinterStatusIDType.OfflineServiceReq;
                        break;
                    case AlertTypeEnum.queuePaused:
                        statusMask |= PrinterStatusIDType.QueuePaused;
                        break;
                    case AlertTypeEnum.queueManualFeed:
                        statusMask |= PrinterStatusIDType.QueueManualFeed;
                        break;
                    case AlertTypeEnum.queuePaperProblem:
                        statusMask |= PrinterStatusIDType.QueuePaperProblem;
                        break;
                    case AlertTypeEnum.queueWaiting:
                        statusMask |= PrinterStatusIDType.QueueWaiting;
                        break;
                    case AlertTypeEnum.queueInitializing:
                        statusMask |= PrinterStatusIDType.QueueInitializing;
                        break;
                    case AlertTypeEnum.queuePagePunt:
                        statusMask |= PrinterStatusIDType.QueuePagePunt;
                        break;
                    case AlertTypeEnum.queueIntervention:
                        statusMask |= PrinterStatusIDType.QueueIntervention;
                        break;
                    case AlertTypeEnum.queueNoMemory:
                        statusMask |= PrinterStatusIDType.QueueNoMemory;
                        break;
                    case AlertTypeEnum.queueAccessDenied:
                        statusMask |= PrinterStatusIDType.QueueAccessDenied;
                        break;
                    case AlertTypeEnum.techDispatchReq:
                        statusMask |= PrinterStatusIDType.TechDispatchReq;
                        break;
				    case AlertTypeEnum.snmpAccessDenied:
                        statusMask |= PrinterStatusIDType.SnmpAccessDenied;
                        break;
                }
            }
            if (bAlertFilters)
            {
                statusMask |= PrinterStatusIDType.AlertExpression;
            }
            return statusMask;
        }

        protected Hashtable varEnumTable = null;
        protected Hashtable operEnumTable = null;
        protected Hashtable condEnumTable = null;
        protected Hashtable varTypeEnumTable = null;
        protected Hashtable pStatusMap = null;
        protected Hashtable pStatusMapH = null;
        protected Hashtable pTypeMap = null;
        protected Hashtable iconTypeMap = null;
        protected Hashtable fsIconTypeMap = null;
        /// <summary>
        /// The delimiter for multi-valued filter text, used for status lists and date spans. It is
        /// public and shared by every split in this class.
        /// </summary>
        public char[] separatorChar = new char[] { ';' };
        public Hashtable discoveryTypeMap = null;
        public Hashtable mnarkingTechMap = null;
        public Hashtable faxScanselection = null;
        protected Hashtable finishingTypeMap = null;
    }
}
