/*
 * Log backup options: a full IBackupOptions set plus two switches.
 */
namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface ITLogScheduleOptions : IBackupOptions
	{
		bool AllowTLogSchedule { get; set; }
		bool UseFullBackupCompressionAndEncryption { get; set; }
	}
}
