/*
 * Settings for sending backups to a storage manager: client identity and password, configuration
 * and management class, a device timeout in minutes, an archive switch, and two untyped ArrayList
 * lists of targets and paths.
 */
using System.Collections;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	/// <summary>
	/// TSM backup location settings
	/// </summary>
	public interface ITSMStorage
	{
		string ClientNode { get; set; }

		string ClientOwnerPassword { get; set; }

		string ConfigurationFile { get; set; }

		string ManagementClass { get; set; }

		bool UsePasswordAccessGenerate { get; set; }

		int DeviceTimeoutMinutes { get; set; }

		bool IsArchive { get; set; }

		ArrayList BackupTo { get; set; }

		ArrayList BackupPath { get; set; }
	}
}
