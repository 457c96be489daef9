using Obrefen.Scheduler;

namespace Obrefen.CWW
{
	/// <summary>
	/// The action of a configuration task as the apply-configuration page turns it into a policy type
	/// (ConfigSetTask.cst_type: 1 audit check, 2 apply, 3 audit check and apply, 4 reset devices).
	/// </summary>
	public enum JobTypes
	{
		Audit = ConfigSetTaskTypes.AuditCheckDevice,
		Apply = ConfigSetTaskTypes.ApplyConfigurationSet,
		AuditApply = ConfigSetTaskTypes.AuditCheckApplyConfig,
		Reset = ConfigSetTaskTypes.ResetDevice,
	}

	/// <summary>
	/// The schedule choices of a configuration task (ConfigSetTask.cst_intervalType) the apply-configuration
	/// page tells apart: once at the time given (the scheduler's IntervalEnum.Once), or at once when the
	/// configuration set is applied from its edit page (-1, no scheduler interval: the page runs it now).
	/// </summary>
	public enum SchedulerIntervalType
	{
		ONCE_AT = (int)IntervalEnum.Once,
		EDIT_CONFIG_SET = -1,
	}
}
