namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// Maintenance plan editor operation mode.
	/// </summary>
	public enum EditMode
	{
		/// <summary>
		/// Create mode. Creates new plan. This mode is applied for <b>Copy</b> 
		/// operation as well.
		/// </summary>
		Create,
		/// <summary>
		/// Alteration mode. Upadtes existing plan,
		/// </summary>
		Alter
	}
}
