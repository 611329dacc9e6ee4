/*
 * How a fast-compression backup set is kept: self-contained or as a separate backup.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum SmartDiffBackupSet
	{
		SelfContained,
		SeparateBackup
	}
}
