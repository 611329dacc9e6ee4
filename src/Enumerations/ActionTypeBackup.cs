namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// Enumerator defines backup type.
	/// </summary>
	public enum ActionTypeBackup
	{
		/// <summary>
		/// Database backup
		/// </summary>
		Database,
		/// <summary>
		/// Files backup
		/// </summary>
		Files,
		/// <summary>
		/// Transaction Log backup
		/// </summary>
		Log
	}
}
