namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
    /// <summary>
    /// Specifies the completion status reported to SQL Server agent.
    /// </summary>
    public enum CompletionType
    {
        /// <summary>
        /// Successful completion.
        /// </summary>
        Success,
        /// <summary>
        /// Unsuccessful (failure) completion.
        /// </summary>
        Failure,
        /// <summary>
        /// Completion of step (no status implied).
        /// </summary>
        Completion,
        /// <summary>
        /// Notification of step cancellation.
        /// </summary>
        Canceled
    }
}
