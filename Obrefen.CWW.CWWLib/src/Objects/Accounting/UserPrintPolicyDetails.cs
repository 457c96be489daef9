/*
 * Pairs a print policy plan ID with a current suppressed count. Equality and hashing use only the
 * plan ID, so two instances with the same plan but different counts are equal and collide in
 * hash-based collections.
 */
namespace Obrefen.CWW.CWWLib.Objects.Accounting
{
	/// <summary>
	/// Print policy plan assignment of a user.
	/// </summary>
	public class UserPrintPolicyDetails
	{						
		public int PrintPolicyPlanID;
		public int CurrentSuppressedCount;

		public UserPrintPolicyDetails(int printPolicyPlanID, int currentSuppressedCount)
		{
			CurrentSuppressedCount = currentSuppressedCount;
			PrintPolicyPlanID = printPolicyPlanID;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}
			
			// An object of another type makes this cast throw InvalidCastException instead of
			// returning false.
			UserPrintPolicyDetails oUserPrintPolicyDetails = (UserPrintPolicyDetails)obj;

			if(this.PrintPolicyPlanID == oUserPrintPolicyDetails.PrintPolicyPlanID)
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			return this.PrintPolicyPlanID.GetHashCode();
		}
	}
}
