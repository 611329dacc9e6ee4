/*
 * When to notify: never (0), every time (1), or on failure (2).
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum NotificationOption
	{
		None,
		Every,
		Failure
	}
}
