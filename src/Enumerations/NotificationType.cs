/*
 * Notification choice held by INotification: off, every time, or failure only.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum NotificationType
	{
		DoNotUse,
		NotifyEveryTime,
		FailyreOnly
	}
}
