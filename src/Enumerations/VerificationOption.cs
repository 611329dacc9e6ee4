/*
 * Which backups to verify: all, last, full and differential, or none; All is 0.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum VerificationOption
	{
		All,
		Last,
		FullDiff,
		None
	}
}
