using System;

namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// Week days as flags, valued as the SQL Server Agent weekly day mask.
	/// </summary>
	[Flags()]
	public enum DaysOfWeek
	{
		Sunday    = 0x01,
		Monday    = 0x02,
		Tuesday   = 0x04,
		Wednesday = 0x08,
		Thursday  = 0x10,
		Friday    = 0x20,
		Saturday  = 0x40
	}
}
