using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	/// <summary>
	/// Object represents section of backup data that has been managed by
	/// Tivoli Storage Manager.
	/// </summary>
	public interface ITSMBackup
	{
		/// <summary>
		/// Get high level attribute
		/// </summary>
		string HighLevel { get; }
		/// <summary>
		/// Get low level attribute
		/// </summary>
		string LowLevel { get; }
		/// <summary>
		/// Get Tivoli management class attribute
		/// </summary>
		string ManagementClass { get; }
		/// <summary>
		/// Get point in time attribute
		/// </summary>
		string PointInTime { get; }
		/// <summary>
		/// Get backup type
		/// </summary>
		PlanBackupType BackupType { get; }
		/// <summary>
		/// Get server name
		/// </summary>
		string Server { get; }
		/// <summary>
		/// Get database name
		/// </summary>
		string Database { get; }
	}
}
