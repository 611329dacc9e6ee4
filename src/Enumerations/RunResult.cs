/*
 * Run outcomes; NotRun is -1, and Unknown, left unnumbered, follows InProgress as 5.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum RunResult
	{
        NotRun = -1,
        Failed = 0,
        Succeeded = 1,
        Retry = 2,
        Canceled = 3,
        InProgress = 4,
		Unknown
	}
}
