using System;

using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.Edit
{
	/// <summary>
	/// Subplan interface defines common properties of a backup or db maintenance strip.
	/// </summary>
	public interface ISubplanEdit
	{
		/// <summary>
		/// Get/set subplan name
		/// </summary>
		string Name { get; set; }
		/// <summary>
		/// Get/set subplan description
		/// </summary>
		string Description { get; set; }
		/// <summary>
		/// Get subplan schedule
		/// </summary>
		string Schedule { get; }
		/// <summary>
		/// Get subplan state
		/// </summary>
		ItemState State { get; }
		/// <summary>
		/// Get subplan identificator
		/// </summary>
		Guid ID{ get; }
	}
}
