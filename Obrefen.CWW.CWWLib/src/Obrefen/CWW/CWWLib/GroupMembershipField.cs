namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// <Description>
    /// Group membership table fields. This will much with database table fields in CwwGroup.cs
    /// Please never modify according database table fields name,
    /// use CwwEnumField to specify table fields that association with.
    /// It will reduce modify impact when database changed.
    /// </Description>
    /// </summary>
    public enum GroupMembershipField
    {
        /// <summary> Group's Path </summary>
        [CwwEnumField("SDE_GROUP_PATH")]
        groupPath,

        /// <summary> Logical operator </summary>
        [CwwEnumField("SDE_LOGICAL_OPERATOR")]
        logicalOperator,

        /// <summary> Variable (inc serial number, group id, etc) </summary>
        [CwwEnumField("SDE_VARIABLE")]
        variable,

        /// <summary> Condition (==, startswith, etc) </summary>
        [CwwEnumField("SDE_CONDITION")]
        condition,

        /// <summary> Value </summary>
        [CwwEnumField("SDE_VALUE")]
        value
    }
}
