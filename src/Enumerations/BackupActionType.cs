/*
 * Kind of backup action: database, files or log, numbered 0 to 2.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum BackupActionType
	{
		Database,
		Files,
		Log
	}
}
