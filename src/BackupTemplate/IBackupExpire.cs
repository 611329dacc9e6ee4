/*
 * Holds backup expiry as a BackupExpireType plus a day count and a fixed date, matching that
 * enum's three values.
 */
using Quest.MaintenancePlan.Interfaces.Enumerations;
using System;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface IBackupExpire
	{
		BackupExpireType ExpireType { get; set; }

		int ExpireAfterDays { get; set; }

		DateTime ExpireOnDate { get; set; }
	}
}
