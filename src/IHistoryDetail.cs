/*
 * Read-only record of one activity in a run, returned by IMPServer.GetHistoryDetail: times, error
 * number, message and success.
 */
using System.Xml.Serialization;
using System;

namespace Quest.MaintenancePlan.Interfaces
{
	public interface IHistoryDetail
	{
		string Activity { get; }
		DateTime StartTime { get; }
		DateTime FinishTime { get; }
		int Error { get; }
		string Message { get; }
		bool Succeeded { get; }
	}
}
