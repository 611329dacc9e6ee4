using System;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.Edit
{
	/// <summary>
	/// Maintenance plan editing interface. The implemention developed till
	/// it is commited to the server.
	/// </summary>
	public interface IPlanEdit
	{
		/// <summary>
		/// Get connection the plan is using.
		/// </summary>
		IMPConnection Connection { get; }

		/// <summary>
		/// Get operation type: creation, update of existing plan, or copy.
		/// </summary>
		EditMode  Mode{ get; }
	   
		/// <summary>
		/// Identifier of the plan being edited.
		/// </summary>
		Guid ID { get; }

		/// <summary>
		/// True when the edit holds changes not yet saved.
		/// </summary>
		bool IsChanged();

		/// <summary>
		/// Save current state of the plan
		/// </summary>
		IPlan Save();

		/// <summary>
		/// Plan name, which should be unique on the server.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Get the plan if it was commited to the server already.
		/// </summary>
		IPlan Plan { get; }

		/// <summary>
		/// Get a copy of the current plan edit.
		/// </summary>
		/// <returns>Returns a copy</returns>
		object Copy();
	}
}
