/*
 * Notification settings for a backup: when to notify, which operator, and whether the operator is
 * supplied at deployment time instead.
 */
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface INotification
	{
		MaintenancePlan.Interfaces.Enumerations.NotificationType NotificationType { get; set; }
		bool SupplyOperatorAtDeploymentTime { get; set; }
		string Operator { get; set; }
	}
}
