/*
 * Schedule kinds as flag bits, Once 0x1 through CpuIdle 0x80, with Unknown 0; the attribute
 * suppresses the plural-name rule for flags enums.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	[Flags()]
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
    public enum FreqTypes
    {
		Unknown         = 0x0,
		Once            = 0x1,
		Daily           = 0x4,
		Weekly          = 0x8,
		Monthly         = 0x10,
		MonthlyRelative = 0x20,
		AutomaticStart  = 0x40,
		CpuIdle         = 0x80
    }
}
