/*
 * Template backup kind, Full (0) or FastCompression (1), set through IBackupTemplate.BackupType.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum PolicyBackupType
	{
		Full,
		FastCompression
	}
}
