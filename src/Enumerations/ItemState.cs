namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// Item state. This is used in editors context to mark the item as
	/// new, altered, or deleted.
	/// </summary>
	public enum ItemState
	{
		/// <summary>
		/// Item is created in the editor context
		/// </summary>
		Created,
		/// <summary>
		/// Item has been edited in the editor context
		/// </summary>
		Altered,
		/// <summary>
		/// Item has been deleted in the editor
		/// </summary>
		Deleted,
		/// <summary>
		/// Item hasn't been touched in the editor
		/// </summary>
		Unchanged
	}
}
