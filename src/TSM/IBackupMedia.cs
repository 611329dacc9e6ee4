using System;

using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	/// <summary>
	/// Backup media. This is very describing how and where backup
	/// has been made.
	/// </summary>
	public interface IBackupMedia : IComparable
	{
		/// <summary>
		/// Get media logical name
		/// </summary>
		string Name { get; }
		/// <summary>
		/// Get media physical location
		/// </summary>
		string PhysicalLocation { get; }
		/// <summary>
		/// Get media type
		/// </summary>
		LiteSpeedBackupDeviceType Type { get; }
	}
}
