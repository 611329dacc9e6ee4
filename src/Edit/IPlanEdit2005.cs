using System.Collections.Generic;
using System.ComponentModel;

namespace Quest.MaintenancePlan.Interfaces.Edit
{
	/// <summary>
	/// 2005 maintenance plan editing interface. The implemention developed till
	/// it is commited to the server.
	/// </summary>
	public interface IPlanEdit2005 : IPlanEdit, INotifyPropertyChanged
	{
		/// <summary>
		/// List of connections used in the plan rather server connection.
		/// </summary>
		IList<IMPConnection> ExternalConnections { get; }

		/// <summary>
		/// Connection to the server that hosts the plan.
		/// </summary>
		IMPConnection ServerConnection { get; }

		/// <summary>
		/// List of subplans created for the plan.
		/// </summary>
		List<ISubplanEdit> Subplans { get; }

		/// <summary>
		/// Plan description, saved together with the plan.
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// Create subplan.
		/// </summary>
		/// <returns>Returns subplan value object</returns>
		ISubplanEdit CreateSubplan();

		/// <summary>
		/// Remove one subplan.
		/// </summary>
		/// <param name="subplan">Subplan to remove</param>
		void RemoveSubplan(ISubplanEdit subplan);
	}
}
