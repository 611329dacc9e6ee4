/*
 * Describes a recurring job schedule: an active window bounded by start and end dates and times of
 * day, a FreqTypes kind with an interval and recurrence factor, and an optional repeat within a
 * day set by FreqSubDayTypes and FrequencySubDayInterval.
 */
using System;

using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface ISchedule
    {
        DateTime ActiveEndDate
        {
            get;
            set;
        }
        DateTime ActiveEndTimeOfDay
        {
            get;
            set;
        }
        DateTime ActiveStartDate
        {
            get;
            set;
        }
        DateTime ActiveStartTimeOfDay
        {
            get;
            set;
        }
        string Description
        {
            get;
            set;
        }
        bool Enabled
        {
            get;
            set;
        }
        int FrequencyInterval
        {
            get;
            set;
        }
        int FrequencyRecurrenceFactor
        {
            get;
            set;
        }
        int FrequencyRelativeInterval
        {
            get;
            set;
        }
        int FrequencySubDayInterval
        {
            get;
            set;
        }
        FreqSubDayTypes FrequencySubDayType
        {
            get;
            set;
        }
        /// <summary>
        /// Typed as the [Flags] enum FreqTypes, so the property accepts combined bits such as Daily
        /// | Weekly (0x4 | 0x8 = 0xC).
        /// </summary>
        FreqTypes FrequencyType
        {
            get;
            set;
        }
        string ScheduleName
        {
            get;
            set;
        }
	}
}
