/*
 * Groups the tuning numbers of a backup run, plus its process priority, into one object that
 * IBackupOptions holds through a settable property.
 */
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface IAdvancedOptions
	{
		int Throttle { get; set; }

		PriorityType Priority { get; set; }

		int BufferCount { get; set; }
		
		int Affinity { get; set; }

		int Threads { get; set; }
		int Compression { get; set; }

		int MaxTransferSize { get; set; }

		int RetryAttempts { get; set; }

		int RetryInterval { get; set; }
	}
}
