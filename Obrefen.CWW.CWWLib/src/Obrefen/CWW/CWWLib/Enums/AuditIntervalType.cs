namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
	/// <summary>
	/// How often a password policy is audited, as kept in pp_auditFrequency (the web's
	/// MonitorPasswordFrequency: 0 daily, 1 once); SchedAuditPasswordPolicy schedules by it.
	/// </summary>
	public enum AuditIntervalType
	{
		AUDIT_DAILY = 0,
		AUDIT_ONCEONLY = 1
	}
}
