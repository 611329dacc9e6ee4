/*
 * Read-only record of one plan or subplan run on a server, with start, finish and duration, a
 * RunResult and error details; IMPServer.GetHistory returns arrays of these.
 */
using Quest.MaintenancePlan.Interfaces.Enumerations;
using System.ComponentModel;
using System;

namespace Quest.MaintenancePlan.Interfaces
{
	/// <summary>
	/// Interface that defines common object for History items
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public interface IHistoryItem
	{
		DateTime StartTime { get; }
		DateTime FinishTime { get; }
		TimeSpan Duration { get; }
        RunResult Result { get; }
        int ErrorNumber { get; }
        string ErrorMessage { get; }
        string ServerName { get; }
		string PlanName { get; }
		string SubplanName { get; }
	}
}
