namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// Recovery Model: Full, Bulk Logged, or Simple
	/// </summary>
	public enum RecoveryModel
	{
		/// <summary>
		/// Full recovery model
		/// </summary>
		Full = 1,
		/// <summary>
		/// Bulk Logged recovery model
		/// </summary>
		BulkLogged = 2,
		/// <summary>
		/// Simple recovery model
		/// </summary>
		Simple = 3
	}

}
