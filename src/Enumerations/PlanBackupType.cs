/*
 * Backup kinds recorded for plans: full database, differential, or transaction log.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum PlanBackupType
    {
		Database,
		Differental,
		TransactionLog
    }
}
