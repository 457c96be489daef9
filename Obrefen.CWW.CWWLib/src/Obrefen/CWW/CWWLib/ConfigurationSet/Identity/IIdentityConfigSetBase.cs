namespace Obrefen.CWW.CWWLib.ConfigurationSet.Identity
{
    using System;
    
    /// <summary>The base interface for Device Identity configuration set</summary>
    public interface IIdentityConfigSetBase
    {
        /// <summary>Identity ID</summary>
        Guid IdentityID
        {
            // Keys the identity set. Guid.Empty is the value when it is never assigned.
            get;
            set;
        }

        /// <summary>Name of the Device</summary>
        string cs_Name
        {
            // The cs_ strings may be null or empty. Nothing in this interface limits their length
            // or format.
            get;
            set;
        }

        /// <summary>Name of the Device owner</summary>
        string cs_OwnerName
        {
            get;
            set;
        }

        /// <summary>URL of the Device owner</summary>
        string cs_OwnerUrl
        {
            get;
            set;        
        }

        /// <summary>Email of the Device owner</summary>
        string cs_OwnerEmail
        {
            get;
            set;        
        }

        /// <summary>Location of the Device owner</summary>
        string cs_OwnerLocation
        {
            get;
            set;        
        }

        /// <summary>Phone of the Device owner</summary>
        string cs_OwnerPhone
        {
            get;
            set;        
        }

        /// <summary>System Comment</summary>
        string cs_Comment
        {
            get;
            set;
        }

        /// <summary>When this configset was created</summary>
        DateTime                CreateDate
        {
            // A DateTime left unassigned is DateTime.MinValue. Check for it before showing or
            // comparing the value.
            get;
            set;
        }
    }
}
