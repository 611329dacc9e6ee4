namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum ReplicaState
	{
		/// <summary>
		/// None (-1) means no replica state applies.
		/// </summary>
		None = -1,

		/// <summary>The replica is offline.</summary>
		NotSynchronizing = 0,

		/// <summary>The replica is initializing.</summary>
		Synchronizing = 1,	        

		/// <summary>The replica is synchronized with its partner replicas.</summary>
		Synchronized = 2,	     

		/// <summary>The primary replica is reverting from a snapshot.</summary>
		Reverting = 3,		    

		/// <summary>A full synchronization is in progress.</summary>
		Initializing = 4
	}
}
