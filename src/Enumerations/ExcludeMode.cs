/*
 * Bit flags for excluding databases; values combine, for example Offline | ReadOnly = 0x04 | 0x200
 * = 0x204, while None (0) sets no flag.
 */
using System;

namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
    [Flags()]
    public enum ExcludeMode
    {
        None = 0,
        Mask = 0x01,
        Regex = 0x02,
        Offline = 0x04,
        Selected = 0x08,
        LogShippng = 0x10,
        Deleted = 0x20,
        PreferredReplicaSettings = 0x40,
        Primary = 0x80,
        Secondary = 0x100,
        ReadOnly = 0x200,
    }
}
