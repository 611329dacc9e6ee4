using System.Collections.Generic;
using System;

using Quest.MaintenancePlan.Interfaces.Edit;
using Quest.MaintenancePlan.Interfaces.Enumerations;
namespace Quest.MaintenancePlan.Interfaces
{
	/// <summary>
	/// Named set of maintenance plan steps; steps can be either backup or dbmaint ops.
	/// </summary>
	public interface IPlan
	{
		/// <summary>
		/// Get plan name
		/// </summary>
		string Name { get; }
		/// <summary>
		/// Get plan identifier
		/// </summary>
		Guid ID { get; }
		/// <summary>
		/// Creation time and owner of the plan as stored on the server.
		/// </summary>
		DateTime CreateDate { get; }
		string Owner { get; }
		List<ISubplan> Subplans { get; }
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
		/// <summary>
		/// NewPlan and Legacy flag the kind of plan this is; both are read-only here.
		/// </summary>
		bool NewPlan { get; }
		bool Legacy { get; }
	}
}
