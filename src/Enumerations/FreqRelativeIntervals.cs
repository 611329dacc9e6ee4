/*
 * Week-of-month positions as single bits, First 0x01 through Last 0x10; [Flags] lets them combine.
 */
using System;

namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
    [Flags()]
    public enum FreqRelativeIntervals
    {
        First       = 0x01,
        Second      = 0x02,
        Third       = 0x04,
        Fourth      = 0x08,
        Last        = 0x10
    }
}
