/*
 * Operations on the maintenance plans of one server: listing and refreshing them, reading run
 * history down to detail, removing, running or converting a plan, and opening IPlanEdit editors
 * for a new, template-based, copied or existing plan. ExecutePlan hands back an INotifyWorker
 * rather than a result; its NotifyWorkComplete event reports the outcome.
 */
using Quest.MaintenancePlan.Interfaces.Utils;
using Quest.MaintenancePlan.Interfaces.Edit;
using Quest.MaintenancePlan.Interfaces.Delegates;

namespace Quest.MaintenancePlan.Interfaces
{
	public interface IMPServer
	{
		IMPConnection Connection { get; }
		IPlan[] MaintenancePlans { get; }
		void RefreshServer();
        IHistoryItem[] GetHistory();
        IHistoryItem[] GetHistory(IPlan plan);
        IHistoryDetail[] GetHistoryDetail(IHistoryItem historyItem);
		void RemovePlan(IPlan plan);
		INotifyWorker ExecutePlan(IPlan plan);
		string ServerVersion { get; }
        int ServerMajorVersion { get; }
		string UserName { get; }
		IPlanEdit CreatePlan();
		IPlanEdit CreateFromTemplate(object template);
		IPlanEdit CreateLike(IPlan plan);
		IPlanEdit LoadPlan (IPlan plan);
		string GetUniqPlanName(string prefix, out string[] list);
		void ConvertToLiteSpeed(IPlan plan);
	    IPlan Refresh(IPlan plan);
	}
}
