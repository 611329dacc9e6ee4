/*
 * Template metadata: the program version string and the creation date.
 */
using System;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface ITemplateMeta
	{
		string ProgramVersion { get; set; }

		DateTime CreationDate { get; set; }
	}
}
