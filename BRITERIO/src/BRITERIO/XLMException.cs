using System;

namespace BRITERIO
{
	public class XLMException : Exception
	{
		/// <summary>
		/// Left at its default of 0 when built from a description string.
		/// </summary>
		public XLMErrorType ErrorNumber;
			
		/// <summary>
		/// There is no value 5; numbers are stored as error codes, so existing values must not be
		/// renumbered.
		/// </summary>
		public enum XLMErrorType 
		{
			LockCodeHashMismatch	= 1,
			KeyCodeHashMismatch		= 2,
			CRMIDMismatch			= 3,
			LockKeyMismatch			= 4,
			CorruptedRegLockCode	= 6,
			CorruptedRegCRMIDCode   = 7,
			CorruptedRegKeyCode		= 8,
			RegBinderyLockCodeMismatch= 9,
			RegBinderyKeyCodeMismatch = 10,
			RegBinderyCRMIDCodeMismatch= 11,
			HardwareBinderyLockCodeMismatch = 12,
			HardwareBinderyKeyCodeMismatch  = 13,
			HardwareBinderyCRMIDCodeMismatch= 14,
			LicenseSchemeInValid	= 15,
			RegistryPathUndifined	= 16,
			AppIDUndefined          = 17,
			HardwareBinderyMismatch = 18,
			RegBinderyMismatch	    = 19,
			LockCodeExpired			= 20,
			OperationUnsupported	= 21,
			CannotBeCallWithoutFetchLock1st = 22,
			LockKeyDateOutOfRangeException  = 23,
			GeneralHashMisMatch = 24,
			CRMIDRegPathNotRooted = 25, 
			CRMIDRegPathNotFound= 26 ,
			CRMIDRegPathOtherError = 27,
			CRMIDKeyLicenseCodeStorageMissing = 28,
			IncorrectProductID = 29,
			/// <summary>
			/// Application Folder Registry is missing.
			/// </summary>
			ObrefenApplicationDirMissing = 30,
			UnrecognizedLockVersion = 31,
			UnsupportedLockVersion = 32
		}
		public XLMException(string Description) : base(Description)
		{

		}
		/// <summary>
		/// The message is the enum member name, e.g. "LockCodeExpired".
		/// </summary>
		public XLMException(XLMErrorType ErrNum) : base(ErrNum.ToString())
		{
			ErrorNumber = ErrNum;
		}
	}
}
