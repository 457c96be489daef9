using System;
using Obrefen.DeviceManagement.Enums.UserAccounts;

namespace Obrefen.DeviceManagement.Entities.UserAccounts
{
    /// <summary>
    /// Represents a user in the system
    /// </summary>
    public class UserEquatable : User, IEquatable<UserEquatable>
    {
        /// <summary>
        /// to string override
        /// </summary>
        /// <returns>the network user name</returns>
        public override string ToString()
        {
          return this.NetworkUserName;
        }

        #region IEquatable Members

        /// <summary>
        /// Compares to another UserEquatable object. Returns true if either the
        /// network user name or the accounting user name matches the other's, ignoring case
        /// </summary>
        /// <param name="other">other UserEquatable object to compare</param>
        /// <returns>true if the objects are equal, false otherwise</returns>
        public bool Equals(UserEquatable other)
        {
            //a null object is not equal
            if (other == null)
            {
                return false;
            }

            // Only these four exception types fall back to the comparison inherited from User; any
            // other exception propagates.
            try
            {
                //check the object's properties for equality
                return UserEquatable.CheckEquality(this, other);
            }
            catch (ArgumentException)
            {
                //something went wrong
                return base.Equals(other);
            }
            catch (InvalidCastException)
            {
                //something went wrong
                return base.Equals(other);
            }
            catch (FormatException)
            {
                //something went wrong
                return base.Equals(other);
            }
            catch (InvalidOperationException)
            {
                //something went wrong
                return base.Equals(other);
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Default Equals overridden method
        /// </summary>
        /// <param name="obj">user object to compare</param>
        /// <returns>true if objects are equal, false otherwise</returns>
        public override bool Equals(object obj)
        {
            //not equal if null
            if (obj == null)
            {
                return false;
            }

            //can't cast if false, no duplicates
            UserEquatable user = obj as UserEquatable;

            // A non-UserEquatable object becomes null through the as cast, so
            // Equals(UserEquatable) returns false.
            return this.Equals(user);
        }

        /// <summary>
        /// Overridden GetHashCode
        /// </summary>
        /// <returns>Hashcode of object</returns>
        public override int GetHashCode()
        {
             // Objects are equal when either user name matches, so no single name can
             // give a consistent hash; a constant keeps equal objects in the same bucket.
             return 0;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Overloaded equality operator for comparing two user objects
        /// </summary>
        /// <param name="person1">person object 1</param>
        /// <param name="person2">person object 2</param>
        /// <returns>true if objects are equal, false otherwise</returns>
        public static bool operator ==(UserEquatable person1, UserEquatable person2)
        {
            // Checking references first makes the same instance, or two nulls, equal without
            // calling CheckEquality, so no duplicate flag is recorded.
            if (ReferenceEquals(person1, person2))
            {
                return true;
            }

            // Casting to Object stops this check from calling the overloaded operator again.
            if ((Object)person1 == null || (Object)person2 == null)
            {
                return false;
            }

            return UserEquatable.CheckEquality(person1, person2);
        }

        /// <summary>
        /// Overloaded not equals operator
        /// </summary>
        /// <param name="person1">person object 1</param>
        /// <param name="person2">person object 2</param>
        /// <returns>false is objects are equal, true otherwise</returns>
        public static bool operator !=(UserEquatable person1, UserEquatable person2)
        {
            // This also runs CheckEquality, so a != test can add duplicate flags too.
            return !(person1 == person2);
        }

        /// <summary>
        /// Checks if two person object properties are equal
        /// </summary>
        /// <param name="person1">user 1</param>
        /// <param name="person2">user 2</param>
        /// <returns>true if user objects are equal, false otherwise</returns>
        private static bool CheckEquality(UserEquatable person1, UserEquatable person2)
        {
            //get properties of objects (.ToUpper for case-insensitive comparison)
            if (person1.NetworkUserName.ToUpper() == person2.NetworkUserName.ToUpper())
            {
                // Equality has side effects: each match adds a duplicate flag, so calling Equals,
                // == or != again on the same pair adds person1's flag again.
                person1.Errors.Add(UserErrors.NetworkUserNameDuplicate);

                // person2 is flagged only while it has no errors, so a record already carrying any
                // error keeps its list unchanged.
                if (person2.Errors.Count == 0)
                    person2.Errors.Add(UserErrors.NetworkUserNameDuplicate);

                return true;
            }
            else if (person1.AccountingUserName.ToUpper() == person2.AccountingUserName.ToUpper())
            {
                // This is reached only when the network names differ, so a pair matching on both
                // names gets only the network flag.
                person1.Errors.Add(UserErrors.AccountingUserNameDuplicate);

                if (person2.Errors.Count == 0)
                    person2.Errors.Add(UserErrors.AccountingUserNameDuplicate);
                
                return true;
            }

            return false;

        }        
        #endregion
    }
}
