/*
 * Within-day repeat units as flag bits: Once 0x1, Minute 0x4, Hour 0x8.
 */
using System;

namespace Quest.MaintenancePlan.Interfaces.Enumerations
{	
	[Flags()]
	public enum FreqSubDayTypes 
	{
		Unknown         = 0x0,
		Once            = 0x1,
		Minute          = 0x4,
		Hour            = 0x8
    }
}
