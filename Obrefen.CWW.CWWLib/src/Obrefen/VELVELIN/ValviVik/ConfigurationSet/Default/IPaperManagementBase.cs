using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// IPaperManagementBase 
    /// </summary>
    public interface IPaperManagementBase
    {


        /// <summary>
        /// Check if it is a new created item
        /// </summary>
        [DataMember]
        bool IsNew { get; set; }

        /// <summary>
        /// Internal identifier of this paper management set. It is serialized so that a saved set
        /// keeps its identity.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.Internal)]
        Guid PaperManagementID { get; set; }

        #region TrayType
        /// <summary>
        /// Paper-wide type switch. It is separate from the numbered TrayTypeEnabled and
        /// PaperTypeEnabled members that follow.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperTray_Type1_Enable  ", "XrxApp_Feature_PaperTray_Type1_Enable  ", "StringPaperTypeEnable1Description", SimpleType.BoolOnOff)]
        bool PaperTypeEnabled { get; set; }

        /// <summary>
        /// Index into the PaperType choices for the paper-wide setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperType, "XrxApp_Feature_PaperTray_Type1_Value1  ", "XrxApp_Feature_PaperTray_Type1_Value1  ", "StringPaperType1Description", SimpleType.PaperType, 0)]
        int PaperTypeValue { get; set; }
        #endregion

        #region Paper Color
        /// <summary>
        /// Paper-wide colour switch, separate from the numbered PaperColorEnabled members.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperColor_Enable  ", "XrxApp_Feature_PaperColor_Enable  ", "StringPaperColorEnable1Description", SimpleType.BoolOnOff)]
        bool PaperColorEnabled { get; set; }

        /// <summary>
        /// Index into the PaperColor choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperColor, "XrxApp_Feature_PaperColor_Value  ", "XrxApp_Feature_PaperColor_Value  ", "StringPaperColor1Description", SimpleType.PaperColor, 0)]
        int PaperColorValue { get; set; }

        #endregion

        #region Enable Nearest Match
        /// <summary>
        /// Switch for nearest-match handling.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_EnableNearestMatch  ", "XrxApp_Feature_EnableNearestMatch  ", "StringEnableNearestMatchDescription", SimpleType.BoolOnOff)]
        bool EnableNearestMatchEnabled { get; set; }

        /// <summary>
        /// Index into the NearestMatchEmulate choices. It shares its descriptor keys with the
        /// switch above.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumEnableNearestMatch, "XrxApp_Feature_EnableNearestMatch  ", "XrxApp_Feature_EnableNearestMatch  ", "StringEnableNearestMatchDescription", SimpleType.NearestMatchEmulate, 0)]
        int EnableNearestMatchValue { get; set; }

        #endregion

        #region Enable Replace
        /// <summary>
        /// Switch for the replace setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_EnableReplace  ", "XrxApp_Feature_EnableReplace  ", "StringEnableReplaceDescription", SimpleType.BoolOnOff)]
        bool EnableReplaceEnabled { get; set; }

        /// <summary>
        /// Index into the NearestAlternateNoReplace choices.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumEnableReplace, "XrxApp_Feature_EnableReplace  ", "XrxApp_Feature_EnableReplace  ", "StringEnableReplaceDescription", SimpleType.NearestAlternateNoReplace, 0)]
        int EnableReplaceValue { get; set; }

        #endregion

        #region InchesorMetric
        /// <summary>
        /// Switch for choosing inches or metric.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_InchesorMetric  ", "XrxApp_Feature_InchesorMetric  ", "StringInchesorMetricDescription", SimpleType.BoolOnOff)]
        bool InchesorMetricEnabled { get; set; }

        /// <summary>
        /// Index into the RegionalMeasureUnit choices. It is separate from UnitsOfMeasureValue in
        /// the feature settings.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumInchesorMetric, "XrxApp_Feature_InchesorMetric  ", "XrxApp_Feature_InchesorMetric  ", "StringInchesorMetricDescription", SimpleType.RegionalMeasureUnit, 0)]
        int InchesorMetricValue { get; set; }

        #endregion

        #region Paper Tray

        #region TrayTypeEnabled


        /// <summary>
        /// Trays are modelled as six fixed numbered slots, 1 to 6, each with a switch and a value.
        /// Adding a tray means adding members in every group below, because nothing is indexed by
        /// collection.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperTray_Type1_Enable  ", "XrxApp_Feature_PaperTray_Type1_Enable  ", "StringPaperTypeEnable1Description", SimpleType.BoolOnOff)]
        bool TrayTypeEnabled1 { get; set; }

        /// <summary>
        /// Index into the TrayType2 choices for tray 1.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterTrayType, "XrxApp_Feature_PaperTray_Type1_Value1  ", "XrxApp_Feature_PaperTray_Type1_Value1  ", "StringPaperType1Description", SimpleType.TrayType2, 0)]
        int TrayType1 { get; set; }

        /// <summary>
        /// Switch for tray 2. It uses the same descriptor keys as tray 1, so only the property name
        /// tells the slots apart when serialized.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperTray_Type1_Enable  ", "XrxApp_Feature_PaperTray_Type1_Enable  ", "StringPaperTypeEnable1Description", SimpleType.BoolOnOff)]
        bool TrayTypeEnabled2 { get; set; }

        /// <summary>
        /// Index into the TrayType2 choices for tray 2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterTrayType, "XrxApp_Feature_PaperTray_Type2_Value1  ", "XrxApp_Feature_PaperTray_Type2_Value1  ", "StringPaperType1Description", SimpleType.TrayType2, 0)]
        int TrayType2 { get; set; }

        /// <summary>
        /// Switch for tray 3 type.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperTray_Type1_Enable  ", "XrxApp_Feature_PaperTray_Type1_Enable  ", "StringPaperTypeEnable1Description", SimpleType.BoolOnOff)]
        bool TrayTypeEnabled3 { get; set; }

        /// <summary>
        /// Index into the TrayType2 choices for tray 3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterTrayType, "XrxApp_Feature_PaperTray_Type1_Value1  ", "XrxApp_Feature_PaperTray_Type1_Value1  ", "StringPaperType1Description", SimpleType.TrayType2, 0)]
        int TrayType3 { get; set; }

        /// <summary>
        /// Switch for tray 4 type.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperTray_Type1_Enable  ", "XrxApp_Feature_PaperTray_Type1_Enable  ", "StringPaperTypeEnable1Description", SimpleType.BoolOnOff)]
        bool TrayTypeEnabled4 { get; set; }

        /// <summary>
        /// Index into the TrayType2 choices for tray 4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterTrayType, "XrxApp_Feature_PaperTray_Type1_Value1  ", "XrxApp_Feature_PaperTray_Type1_Value1  ", "StringPaperType1Description", SimpleType.TrayType2, 0)]
        int TrayType4 { get; set; }

        /// <summary>
        /// Switch for tray 5 type.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperTray_Type1_Enable  ", "XrxApp_Feature_PaperTray_Type1_Enable  ", "StringPaperTypeEnable1Description", SimpleType.BoolOnOff)]
        bool TrayTypeEnabled5 { get; set; }

        /// <summary>
        /// Index into the TrayType2 choices for tray 5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterTrayType, "XrxApp_Feature_PaperTray_Type1_Value1  ", "XrxApp_Feature_PaperTray_Type1_Value1  ", "StringPaperType1Description", SimpleType.TrayType2, 0)]
        int TrayType5 { get; set; }

        /// <summary>
        /// Switch for tray 6 type.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperTray_Type1_Enable  ", "XrxApp_Feature_PaperTray_Type1_Enable  ", "StringPaperTypeEnable1Description", SimpleType.BoolOnOff)]
        bool TrayTypeEnabled6 { get; set; }

        /// <summary>
        /// Index into the TrayType2 choices for tray 6.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterTrayType, "XrxApp_Feature_PaperTray_Type1_Value1  ", "XrxApp_Feature_PaperTray_Type1_Value1  ", "StringPaperType1Description", SimpleType.TrayType2, 0)]
        int TrayType6 { get; set; }

        #endregion

        #region EnableAutoSelection
        /// <summary>
        /// Auto-selection switch for tray 1. All six slots share descriptor keys, so the slot
        /// number lives only in the property name.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_EnableAutoSelection_Action1  ", "XrxApp_Feature_EnableAutoSelection_Action1  ", "StringEnableAutoSelectionEnable1Description", SimpleType.BoolOnOff)]
        bool EnableAutoSelectionEnabled1 { get; set; }

        /// <summary>
        /// Index into the EmulateNearest choices for tray 1.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterEnableAutoSelection, "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "StringEnableAutoSelection1Description", SimpleType.EmulateNearest, 0)]
        int EnableAutoSelection1 { get; set; }

        /// <summary>
        /// Auto-selection switch for tray 2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_EnableAutoSelection_Action1  ", "XrxApp_Feature_EnableAutoSelection_Action1  ", "StringEnableAutoSelectionEnable1Description", SimpleType.BoolOnOff)]
        bool EnableAutoSelectionEnabled2 { get; set; }

        /// <summary>
        /// Index into the EmulateNearest choices for tray 2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterEnableAutoSelection, "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "StringEnableAutoSelection1Description", SimpleType.EmulateNearest, 0)]
        int EnableAutoSelection2 { get; set; }

        /// <summary>
        /// Auto-selection switch for tray 3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_EnableAutoSelection_Action1  ", "XrxApp_Feature_EnableAutoSelection_Action1  ", "StringEnableAutoSelectionEnable1Description", SimpleType.BoolOnOff)]
        bool EnableAutoSelectionEnabled3 { get; set; }

        /// <summary>
        /// Index into the EmulateNearest choices for tray 3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterEnableAutoSelection, "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "StringEnableAutoSelection1Description", SimpleType.EmulateNearest, 0)]
        int EnableAutoSelection3 { get; set; }

        /// <summary>
        /// Auto-selection switch for tray 4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_EnableAutoSelection_Action1  ", "XrxApp_Feature_EnableAutoSelection_Action1  ", "StringEnableAutoSelectionEnable1Description", SimpleType.BoolOnOff)]
        bool EnableAutoSelectionEnabled4 { get; set; }

        /// <summary>
        /// Index into the EmulateNearest choices for tray 4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterEnableAutoSelection, "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "StringEnableAutoSelection1Description", SimpleType.EmulateNearest, 0)]
        int EnableAutoSelection4 { get; set; }

        /// <summary>
        /// Auto-selection switch for tray 5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_EnableAutoSelection_Action1  ", "XrxApp_Feature_EnableAutoSelection_Action1  ", "StringEnableAutoSelectionEnable1Description", SimpleType.BoolOnOff)]
        bool EnableAutoSelectionEnabled5 { get; set; }

        /// <summary>
        /// Index into the EmulateNearest choices for tray 5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterEnableAutoSelection, "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "StringEnableAutoSelection1Description", SimpleType.EmulateNearest, 0)]
        int EnableAutoSelection5 { get; set; }

        /// <summary>
        /// Auto-selection switch for tray 6.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_EnableAutoSelection_Action1  ", "XrxApp_Feature_EnableAutoSelection_Action1  ", "StringEnableAutoSelectionEnable1Description", SimpleType.BoolOnOff)]
        bool EnableAutoSelectionEnabled6 { get; set; }

        /// <summary>
        /// Index into the EmulateNearest choices for tray 6.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterEnableAutoSelection, "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "XrxApp_Feature_EnableAutoSelection_Action1_0  ", "StringEnableAutoSelection1Description", SimpleType.EmulateNearest, 0)]
        int EnableAutoSelection6 { get; set; }

        #endregion

        #region Priority
        /// <summary>
        /// Priority switch for tray 1. Its value key ends in _0, so key suffixes count from zero
        /// while property numbers count from one.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Priority  ", "XrxApp_Feature_Priority  ", "StringPriorityDescription", SimpleType.BoolOnOff)]
        bool PriorityEnabled1 { get; set; }

        /// <summary>
        /// Index into the Priority choices for tray 1. Nothing here stops two trays from holding
        /// the same priority.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPriority, "XrxApp_Feature_Priority_0  ", "XrxApp_Feature_Priority_0  ", "StringPriority1Description", SimpleType.Priority, 0)]
        int Priority1 { get; set; }

        /// <summary>
        /// Priority switch for tray 2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Priority  ", "XrxApp_Feature_Priority  ", "StringPriorityDescription", SimpleType.BoolOnOff)]
        bool PriorityEnabled2 { get; set; }

        /// <summary>
        /// Priority value for tray 2, using key suffix _1.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPriority, "XrxApp_Feature_Priority_1  ", "XrxApp_Feature_Priority_1  ", "StringPriority2Description", SimpleType.Priority, 0)]
        int Priority2 { get; set; }

        /// <summary>
        /// Priority switch for tray 3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Priority  ", "XrxApp_Feature_Priority  ", "StringPriorityDescription", SimpleType.BoolOnOff)]
        bool PriorityEnabled3 { get; set; }

        /// <summary>
        /// Priority value for tray 3, using key suffix _2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPriority, "XrxApp_Feature_Priority_2  ", "XrxApp_Feature_Priority_2  ", "StringPriority3Description", SimpleType.Priority, 0)]
        int Priority3 { get; set; }

        /// <summary>
        /// Priority switch for tray 4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Priority  ", "XrxApp_Feature_Priority  ", "StringPriorityDescription", SimpleType.BoolOnOff)]
        bool PriorityEnabled4 { get; set; }

        /// <summary>
        /// Priority value for tray 4, using key suffix _3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPriority, "XrxApp_Feature_Priority_3  ", "XrxApp_Feature_Priority_3  ", "StringPriority4Description", SimpleType.Priority, 0)]
        int Priority4 { get; set; }

        /// <summary>
        /// Priority switch for tray 5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Priority  ", "XrxApp_Feature_Priority  ", "StringPriorityDescription", SimpleType.BoolOnOff)]
        bool PriorityEnabled5 { get; set; }

        /// <summary>
        /// Priority value for tray 5, using key suffix _4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPriority, "XrxApp_Feature_Priority_4  ", "XrxApp_Feature_Priority_4  ", "StringPriority5Description", SimpleType.Priority, 0)]
        int Priority5 { get; set; }

        /// <summary>
        /// Priority switch for tray 6.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_Priority  ", "XrxApp_Feature_Priority  ", "StringPriorityDescription", SimpleType.BoolOnOff)]
        bool PriorityEnabled6 { get; set; }

        /// <summary>
        /// Priority value for tray 6, using key suffix _5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPriority, "XrxApp_Feature_Priority_5  ", "XrxApp_Feature_Priority_5  ", "StringPriority6Description", SimpleType.Priority, 0)]
        int Priority6 { get; set; }

        #endregion

        #region PaperSize

        /// <summary>
        /// Paper size switch for tray 1. Size keys also count from _0, one below the property
        /// number.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperSize_Enable  ", "XrxApp_Feature_PaperSize_Enable  ", "StringPaperSizeEnable1Description", SimpleType.BoolOnOff)]
        bool PaperSizeEnabled1 { get; set; }

        /// <summary>
        /// Index into the PaperSizeFunction choices for tray 1.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperSize, "XrxApp_Feature_PaperSize_Value_0  ", "XrxApp_Feature_PaperSize_Value_0  ", "StringPaperSize1Description", SimpleType.PaperSizeFunction, 0)]
        int PaperSize1 { get; set; }

        /// <summary>
        /// Paper size switch for tray 2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperSize_Enable  ", "XrxApp_Feature_PaperSize_Enable  ", "StringPaperSizeEnable1Description", SimpleType.BoolOnOff)]
        bool PaperSizeEnabled2 { get; set; }

        /// <summary>
        /// Paper size for tray 2, using key suffix _1.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperSize, "XrxApp_Feature_PaperSize_Value_1  ", "XrxApp_Feature_PaperSize_Value_1  ", "StringPaperSize2Description", SimpleType.PaperSizeFunction, 0)]
        int PaperSize2 { get; set; }

        /// <summary>
        /// Paper size switch for tray 3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperSize_Enable  ", "XrxApp_Feature_PaperSize_Enable  ", "StringPaperSizeEnable1Description", SimpleType.BoolOnOff)]
        bool PaperSizeEnabled3 { get; set; }

        /// <summary>
        /// Paper size for tray 3, using key suffix _2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperSize, "XrxApp_Feature_PaperSize_Value_2  ", "XrxApp_Feature_PaperSize_Value_2  ", "StringPaperSize3Description", SimpleType.PaperSizeFunction, 0)]
        int PaperSize3 { get; set; }

        /// <summary>
        /// Paper size switch for tray 4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperSize_Enable  ", "XrxApp_Feature_PaperSize_Enable  ", "StringPaperSizeEnable1Description", SimpleType.BoolOnOff)]
        bool PaperSizeEnabled4 { get; set; }

        /// <summary>
        /// Paper size for tray 4, using key suffix _3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperSize, "XrxApp_Feature_PaperSize_Value_3  ", "XrxApp_Feature_PaperSize_Value_3  ", "StringPaperSize4Description", SimpleType.PaperSizeFunction, 0)]
        int PaperSize4 { get; set; }

        /// <summary>
        /// Paper size switch for tray 5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperSize_Enable  ", "XrxApp_Feature_PaperSize_Enable  ", "StringPaperSizeEnable1Description", SimpleType.BoolOnOff)]
        bool PaperSizeEnabled5 { get; set; }

        /// <summary>
        /// Paper size for tray 5, using key suffix _4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperSize, "XrxApp_Feature_PaperSize_Value_4  ", "XrxApp_Feature_PaperSize_Value_4  ", "StringPaperSize5Description", SimpleType.PaperSizeFunction, 0)]
        int PaperSize5 { get; set; }

        /// <summary>
        /// Paper size switch for tray 6.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperSize_Enable  ", "XrxApp_Feature_PaperSize_Enable  ", "StringPaperSizeEnable1Description", SimpleType.BoolOnOff)]
        bool PaperSizeEnabled6 { get; set; }

        /// <summary>
        /// Paper size for tray 6, using key suffix _5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperSize, "XrxApp_Feature_PaperSize_Value_5  ", "XrxApp_Feature_PaperSize_Value_5  ", "StringPaperSize6Description", SimpleType.PaperSizeFunction, 0)]
        int PaperSize6 { get; set; }

        #endregion

        #region PaperTypes
        /// <summary>
        /// Media type switch for tray 1. It is a bool even though its descriptor names the
        /// MediaType kind.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterMediaType, "XrxApp_Feature_MediaType_Enable  ", "XrxApp_Feature_MediaType_Enable  ", "StringPaperTypeEnable1Description", SimpleType.MediaType, 0)]
        bool PaperTypeEnabled1 { get; set; }

        /// <summary>
        /// Index into the PaperType choices for tray 1.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperType, "XrxApp_Feature_MediaType_Value1  ", "XrxApp_Feature_MediaType_Value1  ", "StringPaperType1Description", SimpleType.PaperType, 0)]
        int PaperType1 { get; set; }

        /// <summary>
        /// Media type switch for tray 2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterMediaType, "XrxApp_Feature_MediaType_Enable  ", "XrxApp_Feature_MediaType_Enable  ", "StringPaperTypeEnable1Description", SimpleType.MediaType, 0)]
        bool PaperTypeEnabled2 { get; set; }

        /// <summary>
        /// Index into the PaperType choices for tray 2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperType, "XrxApp_Feature_MediaType_Value1  ", "XrxApp_Feature_MediaType_Value1  ", "StringPaperType1Description", SimpleType.PaperType, 0)]
        int PaperType2 { get; set; }

        /// <summary>
        /// Media type switch for tray 3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterMediaType, "XrxApp_Feature_MediaType_Enable  ", "XrxApp_Feature_MediaType_Enable  ", "StringPaperTypeEnable1Description", SimpleType.MediaType, 0)]
        bool PaperTypeEnabled3 { get; set; }

        /// <summary>
        /// Index into the PaperType choices for tray 3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperType, "XrxApp_Feature_MediaType_Value1  ", "XrxApp_Feature_MediaType_Value1  ", "StringPaperType1Description", SimpleType.PaperType, 0)]
        int PaperType3 { get; set; }

        /// <summary>
        /// Media type switch for tray 4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterMediaType, "XrxApp_Feature_MediaType_Enable  ", "XrxApp_Feature_MediaType_Enable  ", "StringPaperTypeEnable1Description", SimpleType.MediaType, 0)]
        bool PaperTypeEnabled4 { get; set; }

        /// <summary>
        /// Index into the PaperType choices for tray 4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperType, "XrxApp_Feature_MediaType_Value1  ", "XrxApp_Feature_MediaType_Value1  ", "StringPaperType1Description", SimpleType.PaperType, 0)]
        int PaperType4 { get; set; }

        /// <summary>
        /// Media type switch for tray 5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterMediaType, "XrxApp_Feature_MediaType_Enable  ", "XrxApp_Feature_MediaType_Enable  ", "StringPaperTypeEnable1Description", SimpleType.MediaType, 0)]
        bool PaperTypeEnabled5 { get; set; }

        /// <summary>
        /// Index into the PaperType choices for tray 5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperType, "XrxApp_Feature_MediaType_Value1  ", "XrxApp_Feature_MediaType_Value1  ", "StringPaperType1Description", SimpleType.PaperType, 0)]
        int PaperType5 { get; set; }

        /// <summary>
        /// Media type switch for tray 6.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterMediaType, "XrxApp_Feature_MediaType_Enable  ", "XrxApp_Feature_MediaType_Enable  ", "StringPaperTypeEnable1Description", SimpleType.MediaType, 0)]
        bool PaperTypeEnabled6 { get; set; }

        /// <summary>
        /// Index into the PaperType choices for tray 6.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperType, "XrxApp_Feature_MediaType_Value1  ", "XrxApp_Feature_MediaType_Value1  ", "StringPaperType1Description", SimpleType.PaperType, 0)]
        int PaperType6 { get; set; }
        #endregion

        #region PaperColors
        /// <summary>
        /// Colour switch for tray 1. The colour value keys count from Value0.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperColor_Enable  ", "XrxApp_Feature_PaperColor_Enable  ", "StringPaperColorEnable1Description", SimpleType.BoolOnOff)]
        bool PaperColorEnabled1 { get; set; }

        /// <summary>
        /// Index into the PaperColor choices for tray 1.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperColor, "XrxApp_Feature_PaperColor_Value0  ", "XrxApp_Feature_PaperColor_Value0  ", "StringPaperColor1Description", SimpleType.PaperColor, 0)]
        int PaperColor1 { get; set; }

        /// <summary>
        /// Colour switch for tray 2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperColor_Enable  ", "XrxApp_Feature_PaperColor_Enable  ", "StringPaperColorEnable1Description", SimpleType.BoolOnOff)]
        bool PaperColorEnabled2 { get; set; }

        /// <summary>
        /// Colour for tray 2, using key Value1.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperColor, "XrxApp_Feature_PaperColor_Value1  ", "XrxApp_Feature_PaperColor_Value1  ", "StringPaperColor1Description", SimpleType.PaperColor, 0)]
        int PaperColor2 { get; set; }

        /// <summary>
        /// Colour switch for tray 3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperColor_Enable  ", "XrxApp_Feature_PaperColor_Enable  ", "StringPaperColorEnable1Description", SimpleType.BoolOnOff)]
        bool PaperColorEnabled3 { get; set; }

        /// <summary>
        /// Colour for tray 3, using key Value2.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperColor, "XrxApp_Feature_PaperColor_Value2  ", "XrxApp_Feature_PaperColor_Value2  ", "StringPaperColor1Description", SimpleType.PaperColor, 0)]
        int PaperColor3 { get; set; }

        /// <summary>
        /// Colour switch for tray 4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperColor_Enable  ", "XrxApp_Feature_PaperColor_Enable  ", "StringPaperColorEnable1Description", SimpleType.BoolOnOff)]
        bool PaperColorEnabled4 { get; set; }

        /// <summary>
        /// Colour for tray 4, using key Value3.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperColor, "XrxApp_Feature_PaperColor_Value3  ", "XrxApp_Feature_PaperColor_Value3  ", "StringPaperColor1Description", SimpleType.PaperColor, 0)]
        int PaperColor4 { get; set; }

        /// <summary>
        /// Colour switch for tray 5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperColor_Enable  ", "XrxApp_Feature_PaperColor_Enable  ", "StringPaperColorEnable1Description", SimpleType.BoolOnOff)]
        bool PaperColorEnabled5 { get; set; }

        /// <summary>
        /// Colour for tray 5, using key Value4.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperColor, "XrxApp_Feature_PaperColor_Value4  ", "XrxApp_Feature_PaperColor_Value4  ", "StringPaperColor1Description", SimpleType.PaperColor, 0)]
        int PaperColor5 { get; set; }

        /// <summary>
        /// Colour switch for tray 6.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_PaperColor_Enable  ", "XrxApp_Feature_PaperColor_Enable  ", "StringPaperColorEnable1Description", SimpleType.BoolOnOff)]
        bool PaperColorEnabled6 { get; set; }

        /// <summary>
        /// Colour for tray 6, using key Value5.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterPaperColor, "XrxApp_Feature_PaperColor_Value5  ", "XrxApp_Feature_PaperColor_Value5  ", "StringPaperColor1Description", SimpleType.PaperColor, 0)]
        int PaperColor6 { get; set; }
        #endregion


        #region GlobalPaperPreferences
        /// <summary>
        /// Switch for the global paper preference. It is described under the SelectionOverride key
        /// rather than its property name.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_Feature_SelectionOverride", "XrxApp_Feature_SelectionOverride", "StringGlobalPaperPreferencesDescription", SimpleType.BoolOnOff)]
        bool GlobalPaperPreferencesEnabled { get; set; }

        /// <summary>
        /// Index into the Override choices. It applies across all trays rather than to one numbered
        /// slot.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [DescriptorInfo(IndexType.EnumParameterGlobalPaperPreferences, "XrxApp_Feature_SelectionOverride", "XrxApp_Feature_SelectionOverride", "StringGlobalPaperPreferencesDescription", SimpleType.Override, 0)]
        int GlobalPaperPreferencesValue { get; set; }
        #endregion

        #endregion
    }
}
