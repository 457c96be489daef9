using System;
using System.Windows.Forms;
using System.Collections;
using Obrefen.GARDETRA.WinFormsControls;
using Obrefen.GARDETRA.XDM.Utils;
namespace Config_Utility.Validation
{
	/// <summary>
	/// Validates user name and password fields.
	/// </summary>
	public sealed class Validator
	{
		#region constants
		/// <summary>
		/// Each queued entry is a string array whose slot 0 holds a type tag; the other slots
		/// depend on that tag.
		/// </summary>
		private const int TYPE_LOCATION = 0;
		private const int USERNAME = 1;

		/// <summary>
		/// OLD_PASSWORD and PASSWORD share slot 2, so the meaning of a slot depends on the type
		/// tag.
		/// </summary>
		private const int OLD_PASSWORD = 2;
		private const int PASSWORD = 2;
		private const int CONFIRM_PASSWORD = 3;
		private const int NEW_PASSWORD = 4;
		private const int NOT_BLANK_FIELD = 1;
		private const int ERROR_LABEL = 2;

		private const string USER_PASS_TYPE		= "userNamePassword";
		private const string NEW_PASS_TYPE		= "newPassword";
		private const string NOT_BLANK_TYPE		= "notBlank";
		private const string CREATE_ACCOUNT_TYPE = "createAccout";

		public const int SIZE_USER_PASS			= 3;
		/// <summary>
		/// The change-password layout uses slots 0 to 4: tag, user name, old, confirm, new.
		/// </summary>
		public const int SIZE_NEW_PASS			= 5;
		public const int SIZE_NOT_BLANK			= 3;
		public const int SIZE_CREATE_ACCOUNT	= 4;

		private const int	REQUIRED_LENGTH		= 8;
		
		#endregion constants
		#region fields
		private string	USERNAME_BLANK = BaseAppContext.GetString("SDE_USER_NAME_CANNOT1");
		private string	PASSWORD_BLANK = BaseAppContext.GetString("SDE_PASSWORDS_CANNOT_BE");
		private string	OLD_PASSWORD_BLANK = BaseAppContext.GetString("SDE_OLD_PASSWORD_CANNOT");
		private string	NEW_PASSWORD_BLANK = BaseAppContext.GetString("SDE_NEW_PASSWORD_CANNOT");
		private string	PASS_DONT_MATCH = BaseAppContext.GetString("SDE_PASSWORDS_ENTERED_DO");
		private string	CONFIRM_PASSWORD_BLANK = BaseAppContext.GetString("SDE_CONFIRM_PASSWORD_CANNOT");
		private string	MUST_BE_LENGTH = BaseAppContext.GetString("SDE_INVALID_PASSWORD_PASSWORD");
		#endregion fields
		#region constructors
		/// <summary>
		/// Field values are copied when add is called, so later edits to the controls are not seen
		/// by validate.
		/// </summary>
		private ArrayList m_FieldList = new ArrayList();
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public Validator()
		{
				
		}
		#endregion constructors
		#region methods
		public void add(TextBox userName, TextBox password)
		{
			string[] itemArray = new string[SIZE_USER_PASS];
			itemArray[TYPE_LOCATION] = USER_PASS_TYPE;
			itemArray[USERNAME] = userName.Text;
			itemArray[PASSWORD] = password.Text;
			m_FieldList.Add(itemArray);
		}
		public void add(string userName, TextBox password)
		{
			string[] itemArray = new string[SIZE_USER_PASS];
			itemArray[TYPE_LOCATION] = USER_PASS_TYPE;
			itemArray[USERNAME] = userName;
			itemArray[PASSWORD] = password.Text;
			m_FieldList.Add(itemArray);
		}

		public void add(TextBox field, string errorLabel)
		{
			string[] itemArray = new string[SIZE_NOT_BLANK];
			itemArray[TYPE_LOCATION] = NOT_BLANK_TYPE;
			itemArray[NOT_BLANK_FIELD] = field.Text;
			itemArray[ERROR_LABEL] = errorLabel;
			m_FieldList.Add(itemArray);

		}
		public void add(TextBox field, Label errorLabel)
		{
			string[] itemArray = new string[SIZE_NOT_BLANK];
			itemArray[TYPE_LOCATION] = NOT_BLANK_TYPE;
			itemArray[NOT_BLANK_FIELD] = field.Text;
			itemArray[ERROR_LABEL] = errorLabel.Text;
			m_FieldList.Add(itemArray);
		}

		public void add(string field, string errorLabel)
		{
			string[] itemArray = new string[SIZE_NOT_BLANK];
			itemArray[TYPE_LOCATION] = NOT_BLANK_TYPE;
			itemArray[NOT_BLANK_FIELD] = field;
			itemArray[ERROR_LABEL] = errorLabel;
			m_FieldList.Add(itemArray);
		}
		public void add(string field, Label errorLabel)
		{
			string[] itemArray = new string[SIZE_NOT_BLANK];
			itemArray[TYPE_LOCATION] = NOT_BLANK_TYPE;
			itemArray[NOT_BLANK_FIELD] = field;
			itemArray[ERROR_LABEL] = errorLabel.Text;
			m_FieldList.Add(itemArray);
		}
		
		public void add(TextBox userName, TextBox password, TextBox newPassword)
		{
			string[] itemArray = new string[SIZE_CREATE_ACCOUNT];
			itemArray[TYPE_LOCATION] = CREATE_ACCOUNT_TYPE;
			itemArray[USERNAME] = userName.Text;
			itemArray[PASSWORD] = password.Text;
			itemArray[CONFIRM_PASSWORD] = newPassword.Text;
			m_FieldList.Add(itemArray);
		}
		public void add(string userName, string password, string newPassword)
		{
			string[] itemArray = new string[SIZE_CREATE_ACCOUNT];
			itemArray[TYPE_LOCATION] = CREATE_ACCOUNT_TYPE;
			itemArray[USERNAME] = userName;
			itemArray[PASSWORD] = password;
			itemArray[CONFIRM_PASSWORD] = newPassword;
			m_FieldList.Add(itemArray);
		}
		public void add(Label userName, TextBox password, TextBox newPassword)
		{
			string[] itemArray = new string[SIZE_CREATE_ACCOUNT];
			itemArray[TYPE_LOCATION] = CREATE_ACCOUNT_TYPE;
			itemArray[USERNAME] = userName.Text;
			itemArray[PASSWORD] = password.Text;
			itemArray[CONFIRM_PASSWORD] = newPassword.Text;
			m_FieldList.Add(itemArray);
		}
		public void add(Label userName, TextBox oldPassword, TextBox newPassword, TextBox confirmPassword)
		{
			string[] itemArray = new string[SIZE_NEW_PASS];
			itemArray[TYPE_LOCATION] = NEW_PASS_TYPE;
			itemArray[USERNAME] = userName.Text;
			itemArray[OLD_PASSWORD] = oldPassword.Text;
			itemArray[NEW_PASSWORD] = newPassword.Text;
			itemArray[CONFIRM_PASSWORD] = confirmPassword.Text;
			m_FieldList.Add(itemArray);
		}
		public void add(string userName, string oldPassword, string newPassword, string confirmPassword)
		{
			string[] itemArray = new string[SIZE_NEW_PASS];
			itemArray[TYPE_LOCATION] = NEW_PASS_TYPE;
			itemArray[USERNAME] = userName;
			itemArray[OLD_PASSWORD] = oldPassword;
			itemArray[NEW_PASSWORD] = newPassword;
			itemArray[CONFIRM_PASSWORD] = confirmPassword;
			m_FieldList.Add(itemArray);
		}

		/// <summary>
		/// Checks queued entries in order and stops at the first one that throws; the list is
		/// cleared only when an entry throws or has an unknown tag.
		/// </summary>
		public void validate()
		{
			IEnumerator myEnumerator = m_FieldList.GetEnumerator();
			while(myEnumerator.MoveNext())
			{
				string[] myString = (string[])myEnumerator.Current;
				if(myString[TYPE_LOCATION] == USER_PASS_TYPE)
				{
					try
					{
						validateUserNamePassword(myString[USERNAME], myString[PASSWORD]);
					}
					catch (Exception ex)
					{
						m_FieldList.Clear();
						// "throw ex" resets the stack trace to this point.
						throw ex;	
					}
				}
				else if (myString[TYPE_LOCATION] == NOT_BLANK_TYPE)
				{
					try
					{
						validateTextField(myString[NOT_BLANK_FIELD], myString[ERROR_LABEL]);
					}
					catch (Exception ex)
					{
						m_FieldList.Clear();
						throw ex;
					}
				}
				else if (myString[TYPE_LOCATION] == CREATE_ACCOUNT_TYPE)
				{
					try
					{
						validateCreateAccount(myString[USERNAME],myString[PASSWORD], myString[CONFIRM_PASSWORD]);
					}
					catch (Exception ex)
					{
						m_FieldList.Clear();
						throw ex;
					}
				}
				else if (myString[TYPE_LOCATION] == NEW_PASS_TYPE)
				{
					try
					{
						validateChangePassword(myString[USERNAME], myString[OLD_PASSWORD], myString[NEW_PASSWORD], myString[CONFIRM_PASSWORD]);
					}
					catch (Exception ex)
					{
						m_FieldList.Clear();
						throw ex;
					}
				}
				else
				{
					m_FieldList.Clear();
				}
			
			}
		}

		private bool validateTextField(string field, string errorLabel)
		{
			bool isValid = false;
			
			try
			{
				// Trim already removes both ends, so TrimStart and TrimEnd do not change the
				// result.
				field = field.Trim();
				field = field.TrimStart();
				field = field.TrimEnd();

				// A null field throws a NullReferenceException at Trim before this check is
				// reached.
				if(field.Length == 0 || field == "" || field == null)
				{
					// The blank field is written to the event log below and the exception goes on
					// to validate, whose callers show its message.
					throw new DMException(errorLabel);
				}
				else
				{
					isValid = true;
				}				
			}
			catch (DMException ex)
			{
				TalriraEventLog.WriteEntry("Obrefen Configuration Utility",ex.Message);
				throw;
			}
			
			return isValid;
		}
		
		private bool validateUserNamePassword(string userName, string password)
		{
			
			bool isValid = false;
			password = trimmer(password);
						
			try
			{
				if(validateTextField(userName,USERNAME_BLANK) && validateTextField(password,PASSWORD_BLANK))
				{
					isValid = true;
				}
				
			}
			catch (Exception ex)
			{
				throw ex;
			}
			
			return isValid;
		}

		private bool validateCreateAccount(string userName, string password, string confirmPassword)
		{
			bool isValid = false;
			
			password = trimmer(password);
			confirmPassword = trimmer(confirmPassword);

			try
			{
				if(validateTextField(userName, USERNAME_BLANK) && validateTextField(password, NEW_PASSWORD_BLANK))
				{
					// The length is counted after trimming, so eight characters with padding, like
					// "  abc   ", fails.
					if(password.Length >= REQUIRED_LENGTH)
					{
						if(validateTextField(confirmPassword, CONFIRM_PASSWORD_BLANK))
						{
							// The match check is case-sensitive and ordinal.
							if(password == confirmPassword)
							{
								isValid = true;
							}
							else
							{
								throw new DMException(PASS_DONT_MATCH);
							}				
						}
					}
					else
					{
						throw new DMException(MUST_BE_LENGTH);						
					}
				}
			}
			catch (DMException ex)
			{					
				throw ex;
			}						
			return isValid;
		}

		private bool validateChangePassword(string userName, string oldPassword, string newPassword, string confirmPassword) 
		{
			bool isValid = false;

			oldPassword = trimmer(oldPassword);
			newPassword = trimmer(newPassword);
			confirmPassword = trimmer(confirmPassword);


			try
			{
				if(validateTextField(userName,USERNAME_BLANK) && validateTextField(oldPassword, OLD_PASSWORD_BLANK) && validateTextField(newPassword, NEW_PASSWORD_BLANK) && validateTextField(confirmPassword, CONFIRM_PASSWORD_BLANK))
				{
					if(newPassword == confirmPassword)
					{
						isValid = true;
					}
					else
					{
						throw new DMException(PASS_DONT_MATCH);

					}
                
				}
			}
			catch (DMException ex)

			{
				throw ex;
			}
			
			return isValid;
		}
		
		private string trimmer(string trimString)
		{
			// String methods return new strings, so only the value of TrimEnd is kept.
			trimString.Trim();
			trimString.TrimStart();
			
			return trimString.TrimEnd();
		}
		/// <summary>
		/// This is an exact, case-sensitive string compare; paths that differ only in case or
		/// trailing separators do not match.
		/// </summary>
		public bool validateBackUpPath(string actualBackupPath, string userfilePath)
		{
			if(actualBackupPath == userfilePath)
				return true;
			return false;
		}
		#endregion methods
	}
}
