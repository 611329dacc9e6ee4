using System.Threading;

namespace Quest.MaintenancePlan.Interfaces.Delegates
{
	/// <summary>
	/// The worker being created to notify caller that execution has been
	/// completed.
	/// </summary>
	/// <param name="args">Completion result</param>
	public delegate void NotifyWorkCompleteHandler (object args);

	/// <summary>
	/// Represents completition result
	/// </summary>
    public enum WorkCompleteResult
    {
		/// <summary>
		/// Succeeded - current execution is completed without exception
		/// </summary>
        Success,
		/// <summary>
		/// Failed - current execution has been finished with errors.
		/// </summary>
        Failure
    }

	/// <summary>
	/// Notification worker creation pattern interface. This worker is created
	/// to notify caller once subplan execution is complete. Another worker
	/// is to perform execution of the maintenance plan step.
	/// </summary>
	public interface INotifyWorker
	{
		/// <summary>
		/// Notify callers <see cref="INotifyWorker.Execute"/> task has been complete.
		/// </summary>
		event NotifyWorkCompleteHandler NotifyWorkComplete;

		/// <summary>
		/// Perform task associated with this worker
		/// </summary>
		void Execute();

		/// <summary>
		/// Breaks active execution
		/// </summary>
		void Break();

		/// <summary>
		/// Get creator worker's synchronization context to be used in async
		/// call for notification purpose.
		/// </summary>
		SynchronizationContext Ctx{ get; }
	}
}
