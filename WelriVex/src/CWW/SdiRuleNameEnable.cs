namespace Obrefen.CWW
{
	/// <summary>
	/// The fax forwarding rule a fax server entry forwards by, as the items of
	/// RuleMultipleServerCtrl's rule lists carry it: no forwarding (0) or rule 1 to 5.
	/// </summary>
	public enum SdiRuleNameEnable
	{
		NoRuleSelected = 0,
		First = 1,
		Second = 2,
		Third = 3,
		Fourth = 4,
		Fifth = 5
	}
}
