namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    using System;
 

    /// <summary>
    /// A job accounting user. The user fields are plain strings, and any of them may be null.
    /// </summary>
    public interface IUserBase
    {
        string FirstName
        {
            get;
            set;
        }

        string LastName
        {
            get;
            set;
        }

        /// <summary>
        /// NetworkUserName, AccountingUserName and UserName are separate values, and none is filled
        /// in from another here.
        /// </summary>
        string NetworkUserName
        {
            get;
            set;
        }
        string AccountingUserName
        {
            get;
            set;
        }


        /// <summary>True if the user is enabled</summary>
        bool IsEnabled
        {
            get;
            set;
        }


        // User properties

        /// <summary>User ID</summary>
        System.Guid UserID
        {
            get;
            set;
        }

        /// <summary>
        /// UID is a second Guid, separate from UserID, so the two are not interchangeable as keys.
        /// </summary>
        System.Guid UID
        {
            get;
            set;
        }
        /// <summary>The name of the user</summary>
        string UserName
        {
            get;
            set;    
        }

        string Description
        {
            get;
            set;
        }

        /// <summary>The Email address of the user</summary>
        string Email
        {
            get;
            set;    
        }

        /// <summary>Primary phone number of the user</summary>
        string PhonePrimary
        {
            get;
            set;    
        }

        /// <summary>Mobile phone number of the user</summary>
        string PhoneMobile
        {
            get;
            set;    
        }

        /// <summary>Fax number of the user</summary>
        string PhoneFax
        {
            get;
            set;    
        }

        /// <summary>Pager number of the user</summary>
        string PhonePager
        {
            get;
            set;    
        }

        string StreetAddress1
        {
            get;
            set;
        }

        string StreetAddress2
        {
            get;
            set;
        }

        string StreetAddress3
        {
            get;
            set;
        }

        string City
        {
            get;
            set;
        }

        string State
        {
            get;
            set;
        }

        string PostalCode
        {
            get;
            set;
        }

        string Country
        {
            get;
            set;
        }

        /// <summary>
        /// Country and CountryCode are stored independently, and nothing here keeps them
        /// consistent.
        /// </summary>
        string CountryCode
        {
            get;
            set;
        }

        string FileStore
        {
            get;
            set;
        }

        /// <summary>
        /// <value>If true user chargeback entry can only be made by an administrator.</value>
        /// </summary>
        bool IsChargebackEntryRestricted
        {
            get;
            set; 
        }
    }


    #region Attributes
   

    /// <summary>
    /// Describes who will become a user of the Job Accounting Feature
    /// </summary>
    public enum JobAcctDeployUsers
    {
        /// <summary>All users defined in the XDM database</summary>
        All = 1,
        /// <summary>Only users that are in a specific XDM Group. If this is selected GroupID must be set</summary>
        Group = 2,
        /// <summary>Only users that are in the same location as the phisycal location of the device.</summary>
        SameLocation = 3,
        /// <summary>Users in a specific location. If this is selected the physical location of the XDM users must be set.</summary>
        LocationType = 4,
        // names the job validation controls use
        DeployAllUser = All, ALLUSERS = All,
        DeployGroupUser = Group, SELECTEDGROUPS = Group
    }

    #endregion Attributes
}
