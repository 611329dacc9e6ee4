using System;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces
{
	/// <summary>
	/// interface which define subplan object
	/// </summary>
	public interface ISubplan
	{
		/// <summary>
		/// Get subplan name
		/// </summary>
		string Name { get; }
		/// <summary>
		/// Subplan identificator
		/// </summary>
		Guid ID { get; }
		/// <summary>
		/// Get job name
		/// </summary>
		Guid JobID { get; }
		/// <summary>
		/// Get description
		/// </summary>
		string Description { get; }
		/// <summary>
		/// Get schedule flag
		/// </summary>
		bool Scheduled { get; }
		/// <summary>
		/// Get last execution date
		/// </summary>
		DateTime LastRunDate { get; }
		/// <summary>
		/// Get last execution result
		/// </summary>
		RunResult LastRunResult { get; }
	}
}
