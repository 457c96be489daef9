/*
 * Applies the user rules before handing users to UserDB for storage and lookup, and reports
 * outcomes through the nested ReturnCode enum rather than exceptions. Add and Update first check
 * the accounting name's syntax, then look up other users by accounting name and by network name,
 * and write only when neither name belongs to a different user. Each public method opens a new
 * UserDB on the Dsn held by Base, so no connection or state is kept between calls. Lookups return
 * the found user through a ref or out parameter and map a missing row to UserNotFound.
 */
using System;
using System.Collections;
using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// UsersBusiness defines the "Users" Business Object and enforce all the business rules
	/// </summary>
	public class UserBusiness:Base
	{


		/// <summary>
		/// Creates a new instance of the UsersBusiness class.
		/// </summary>
		[Obsolete("Don't use UserBusiness(); UserBusiness( GlobalSettings GS ) instead")]
		public UserBusiness()
		{
		}

		/// <summary>
		/// Creates a new instance of the UserBusiness class with global settings
		/// </summary>
		/// <param name="GS"></param>
		public UserBusiness( GlobalSettings GS ) : base( GS )
		{
		}

		#region Public Functions


		/// <summary>
		/// Add a user to the user list
		/// </summary>
		/// <param name="user">The user to be added, user.UserID will be automatically set by this function.</param>
		/// <returns>UserBusiness.ReturnCode.Success, UserBusiness.ReturnCode.InvalidFieldSyntax,
		/// UserBusiness.ReturnCode.NetworkUserNameUserAlreadyExist, 
		/// UserBusiness.ReturnCode.AccountingUserNameUserAlreadyExist</returns>
		public ReturnCode Add( ref User user )
		{
			if( IsValidFieldSyntax( user ) == false )
				return ReturnCode.InvalidFieldSyntax;

			ReturnCode returnCode = IsSimilarUserExisting( user );
			// IsSimilarUserExisting reports "no conflict" as UserNotFound, so only that value lets
			// the add go on; any other code is returned to the caller unchanged.
			if( returnCode != ReturnCode.UserNotFound )
				return returnCode;

			UserDB userDB = new UserDB( Dsn );
			// The identifier returned by UserDB.Add replaces whatever UserID the caller passed,
			// which is why user is taken by ref.
			user.UserID = userDB.Add( user );

			return ReturnCode.Success;
		}


		/// <summary>
		/// Delete a user by his id
		/// </summary>
		/// <param name="userId">User ID</param>
		/// <returns>Success</returns>
		public ReturnCode Delete( Guid userId )
		{
			// Always reports Success; the result does not show whether a row with this id existed.
			UserDB userDB = new UserDB( Dsn );
			userDB.Delete( userId );
			return ReturnCode.Success;
		}

		
		/// <summary>
		/// Update a user;
		/// </summary>
		/// <param name="user">The user to be updated.</param>
		/// <returns>UserBusiness.ReturnCode.Success, UserBusiness.ReturnCode.InvalidFieldSyntax,
		/// UserBusiness.ReturnCode.NetworkUserNameUserAlreadyExist, 
		/// UserBusiness.ReturnCode.AccountingUserNameUserAlreadyExist</returns>
		public ReturnCode Update( User user )
		{
			if( IsValidFieldSyntax( user ) == false )
				return ReturnCode.InvalidFieldSyntax;

			// The conflict check compares UserIDs, so the user being updated may keep its own
			// names; only a name held by a different user stops the update.
			ReturnCode returnCode = IsSimilarUserExisting( user );
			if( returnCode != ReturnCode.UserNotFound )
				return returnCode;

			UserDB userDB = new UserDB( Dsn );
			userDB.Update( user );

			return ReturnCode.Success;
		}


		/// <summary>
		/// Update a user
		/// </summary>
		/// <param name="user"></param>
		/// <param name="excludeValidation">Do not verify that username and userid are unique</param>
		/// <returns></returns>
		public ReturnCode Update( User user, bool excludeValidation )
		{
			// Writes straight to UserDB, with neither the syntax check nor the duplicate-name
			// check that the other overload performs.
			UserDB userDB = new UserDB(Dsn );
			userDB.Update( user );
			return ReturnCode.Success;
		}


		/// <summary>
		/// Get a user by the id.
		/// </summary>
		/// <param name="userId">The "User" ID</param>
		/// <param name="user">The information of the user returned</param>
		/// <returns>UserBusiness.ReturnCode.Success, UserBusiness.ReturnCode.UserNotFound, 
		/// UserBusiness.ReturnCode.UnExpectedError</returns>
		public ReturnCode Get( Guid userId, ref User user )
		{
			UserDB userDB = new UserDB( Dsn );
			// The caller's reference is replaced even when nothing is found, so user is null when
			// UserNotFound is returned.
			user = userDB.Get( userId );
			if( user == null )
				return ReturnCode.UserNotFound;

			return ReturnCode.Success;
		}

		/// <summary>
		/// Get a user by name.
		/// </summary>
		/// <param name="firstName">FirstName</param>
		/// <param name="lastName">LastName</param>
		/// <returns>A user object or NULL if no match is found</returns>
		/// <returns>UserBusiness.ReturnCode.Success, UserBusiness.ReturnCode.UserNotFound, 
		/// UserBusiness.ReturnCode.UnExpectedError</returns>
		public ReturnCode GetByFirstNameAndLastName(string firstName, string lastName, out User user)
		{
			UserDB userDB = new UserDB(Dsn);
			// Uses the same null-to-UserNotFound mapping as Get, so user is null when no match
			// exists.
			user = userDB.GetByFirstNameAndLastName(firstName, lastName);
			if (user == null)
				return ReturnCode.UserNotFound;

			return ReturnCode.Success;
		}

	    /// <summary>
		/// Get a user by the NetworkUserName
		/// </summary>
		/// <param name="networkUserName">accounting id/name</param>
		/// <param name="user">The information of the user returned</param>
		/// <returns>UserBusiness.ReturnCode.Success, UserBusiness.ReturnCode.UserNotFound, 
		/// UserBusiness.ReturnCode.UnExpectedError</returns>
		public ReturnCode GetByNetworkUserName( string networkUserName, out User user )
		{
			UserDB userDB = new UserDB( Dsn );
			user = userDB.GetByNetworkUserName( networkUserName );
			if( user == null )
				return ReturnCode.UserNotFound;

			return ReturnCode.Success;
		}

		/// <summary>
		/// Get a user by the accountingUserName
		/// </summary>
		/// <param name="accountingUserName">accounting id</param>
		/// <param name="user">The information of the user returned</param>
		/// <returns>UserBusiness.ReturnCode.Success, UserBusiness.ReturnCode.UserNotFound, 
		/// UserBusiness.ReturnCode.UnExpectedError</returns>
		public ReturnCode GetByAccountingUserName( string accountingUserName, out User user )
		{
			UserDB userDB = new UserDB( Dsn );
			user = userDB.GetByAccountingUserName( accountingUserName );
			if( user == null )
				return ReturnCode.UserNotFound;

			return ReturnCode.Success;
		}


		/// <summary>
		/// Enumerate all of the users informaion.
		/// </summary>
		/// <param name="list">An ArrayList that contains all of the User</param>
		/// <returns>UserBusiness.ReturnCode.Success</returns> 
		public ReturnCode Enumerate( ref ArrayList list )
		{
			UserDB userDB = new UserDB( Dsn );
			// The caller's list reference is replaced with the ArrayList from UserDB rather than
			// filled in place.
			list = userDB.Enumerate();
			return ReturnCode.Success;
		}

		/// <summary>
		/// Get a list of all the users who are enabled (not disabled) for accounting
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		public ReturnCode GetEnabledUsers( ref ArrayList list )
		{
			UserDB userDB = new UserDB( Dsn );
			// As in Enumerate, the caller's list is replaced by the one UserDB returns.
			list = userDB.GetEnabledUsers();
			return ReturnCode.Success;
		}


		#endregion

		#region Validation
		/// <summary>
		/// Returns ReturnCode.Success, ReturnCode.NetworkUserNameUserAlreadyExist, 
		/// ReturnCode.AccountingUserNameUserAlreadyExist, ReturnCode.UserNotFound
		/// </summary>
		/// <param name="user"></param>
		/// <returns></returns>
		public ReturnCode IsSimilarUserExisting( User user )
		{
			User tempUser = null;
			// The return code is ignored; whether a user was found is read from tempUser, which
			// GetByAccountingUserName sets to null when there is no match.
			GetByAccountingUserName( user.AccountingUserName, out tempUser );
			// if not found no problem, if the user is the same as the one updated, no problem
			if( tempUser != null && tempUser.UserID != user.UserID ) 
				return ReturnCode.AccountingUserNameUserAlreadyExist;

			// The accounting name is checked first, so a user that clashes on both names gets
			// AccountingUserNameUserAlreadyExist. For example, a user whose network name alone
			// matches another user with a different UserID gets NetworkUserNameUserAlreadyExist.
			GetByNetworkUserName( user.NetworkUserName, out tempUser );
			if( tempUser != null && tempUser.UserID != user.UserID )
				return ReturnCode.NetworkUserNameUserAlreadyExist;

			// UserNotFound here means neither name belongs to another user, and Add and Update
			// treat it as the go-ahead.
			return ReturnCode.UserNotFound;
		}

		/// <summary>
		/// Returns if the user field syntax are valid
		/// </summary>
		/// <param name="user"></param>
		/// <returns>true, if valid, false if not</returns>
		public bool IsValidFieldSyntax( User user )
		{
			// The accounting name must be 1 to 32 characters long and must not be null, since
			// Length is read first. An empty name or one of 33 characters returns false.
			if (user.AccountingUserName.Length == 0  || user.AccountingUserName.Length > 32 )
				return false;

			// Commas, semicolons and double quotes are rejected anywhere in the name, so "smith,j"
			// fails while "smith.j" passes. Only the accounting name is checked here.
			if ( user.AccountingUserName.IndexOf(',') > -1 ||
				user.AccountingUserName.IndexOf(';') > -1 ||
				user.AccountingUserName.IndexOf('"') > -1 )
				return false;

			return true;
		}
		#endregion

		/// <summary>
		/// Return code of the functions in UserBusiness.
		/// </summary>
		public enum ReturnCode
		{
			/// <summary>
			/// Success
			/// </summary>
			Success,

			/// <summary>
			/// Invalid syntax in the user fields
			/// </summary>
			InvalidFieldSyntax,

			/// <summary>
			/// Unexpected error
			/// </summary>
			UnExpectedError,

			/// <summary>
			/// The network username user already exists in the user collection.
			/// </summary>
			NetworkUserNameUserAlreadyExist,

			/// <summary>
			/// The accounting username user already exists in the user collection.
			/// </summary>
			AccountingUserNameUserAlreadyExist,

			/// <summary>
			/// The user is not found in the user collection.
			/// </summary>
			UserNotFound,

			/// <summary>
			/// Result fails because the user name entered is too long.
			/// </summary>
			UserNameToLong,
			// the names the device-user page tests
			error = UnExpectedError, accountexist = AccountingUserNameUserAlreadyExist, accountnotfound = UserNotFound,
			/// <summary>
			/// Each alias has the same number as the member it is set to, so accountexist equals
			/// AccountingUserNameUserAlreadyExist (4), and comparing with either name matches the
			/// same value.
			/// </summary>
			useralreadyexists = NetworkUserNameUserAlreadyExist, invalidsyntax = InvalidFieldSyntax,
			/// <summary>
			/// SUCCESS equals Success (0).
			/// </summary>
			SUCCESS = Success // the availability page's name
		}
	}
}
