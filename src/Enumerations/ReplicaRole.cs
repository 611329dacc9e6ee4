namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum ReplicaRole
	{
		/// <summary>
		/// None (-1) means no replica role applies; the other numbers follow SQL Server's values.
		/// </summary>
		None = -1,

		/// <summary>The replica is in a role change state.</summary>
		Resolving = 0,

		/// <summary>The replica is the primary replica.</summary>
		Primary = 1,

		/// <summary>The replica is a secondary replica.</summary>
		Secondary = 2,

		/// <summary>The replica is in an unknown or undefined role.</summary>
		Unknown = 3
	}
}
