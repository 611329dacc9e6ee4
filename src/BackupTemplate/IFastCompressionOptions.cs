/*
 * Options a backup template exposes as FastCompressionOptions: the SmartDiff set layout and size
 * mode, an existence check, an alternate folder, escalation settings, and a list of weekdays to
 * exclude.
 */
using System.Collections.Generic;
using System;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface IFastCompressionOptions
	{

		SmartDiffBackupSet FastCompressionType { get; set; }
		SmartDiffSizeMode SizeMode { get; set; }
		bool VerifyBackupExists { get; set; }
		string AlternateBackupFolder { get; set; }
		bool EnableBackupEscalation { get; set; }
		int TimeIntervalDays { get; set; }
		int DataChangeThreshold { get; set; }
        List<DayOfWeek> ExcludeDays { get; set; }
	}
}
