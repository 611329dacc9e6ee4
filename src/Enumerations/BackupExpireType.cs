/*
 * Expiry modes for IBackupExpire.ExpireType: never, after a day count, or on a date.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum BackupExpireType
	{
		DoNotExpire,
		ExpireAfterDays,
		ExpireOnDate
	};
}
