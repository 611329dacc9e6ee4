/*
 * Reliability flags that combine: Checksum 1 and ContinueAfterError 2 give 3.
 */
using System;

namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
    [Flags()]
    public enum Reliability
	{
        None = 0,
        Checksum = 0x00000001,
        ContinueAfterError = 0x00000002
    }
}
