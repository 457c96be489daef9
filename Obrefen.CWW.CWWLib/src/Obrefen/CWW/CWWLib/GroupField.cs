namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary> 
    /// <Description>
    /// Group table fields. This will much with database table fieldsCwwGroup.cs
    /// Please never modify according database table fields name,
    /// use CwwEnumField to specify table fields that association with.
    /// It will reduce modify impact when database changed.
    /// </Description>
    /// </summary>
    public enum GroupField
    {
        /// <summary> Group's name </summary>
        [CwwEnumField("SDE_GROUP_NAME")]
        groupName,

        /// <summary> Parent group's path </summary>
        [CwwEnumField("SDE_PARENT_GROUP_PATH1")]
        parentGroupPath,

        /// <summary> Group's owner </summary>
        [CwwEnumField("SDE_OWNER")]
        owner,

        /// <summary> Group's URL </summary>
        [CwwEnumField("SDE_URL")]
        url,

        /// <summary> Group's e-mail </summary>
        [CwwEnumField("SDE_EMAIL")]
        eMail,

        /// <summary> Group's Phone number </summary>
        [CwwEnumField("SDE_PHONE")]
        phone,

        /// <summary> Group's Location </summary>
        [CwwEnumField("SDE_LOCATION")]
        location,

        /// <summary> Group's comment </summary>
        [CwwEnumField("SDE_COMMENT")]
        comment,

        /// <summary> Does this group inherit the membership of its parent group</summary>
        [CwwEnumField("SDE_INHERIT_MEMBERSHIP_FROM")]
        inheritMembershipFromParent
    }
}
