/*
 * Gathers the options of one backup job: flags and enums, plus nested objects for destination,
 * tuning, encryption, notification, expiry and schedule. IBackupTemplate and ITLogScheduleOptions
 * both extend it.
 */
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface IBackupOptions
	{
		LoggingType LoggingType { get; set; }
		VerificationOption VerificationType { get; set; }
		/// <summary>
		/// Get-only, so through this interface the destination object is edited in place rather
		/// than replaced.
		/// </summary>
		IBackupDestination BackupDestination { get;}
		IAdvancedOptions AdvancedOptions { get; set; }
		AdaptiveCompression AdaptiveCompression { get; set; }
		IEncryption Encryption { get; set; }
		INotification Notification { get; }
		int CleanUpDays { get; set; }
		IBackupExpire BackupExpire { get; }
		bool IsOptimizeOLR { get; set; }
		bool IsDoubleClickRestore { get; set; }
		bool IsDCRStubloaderOnly { get; set; }
		bool CopyOnly { get; set; }
		bool PerformChecksum { get; set; }
		bool ContinueOnError { get; set; }
        ISchedule Schedule { get; set; }
	}
}
