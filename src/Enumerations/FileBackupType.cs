/*
 * File backup kinds: backup, report, or either, numbered 0 to 2.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum FileBackupType
	{
		FileBackup,
		FileReport,
		FileAny
	}
}
