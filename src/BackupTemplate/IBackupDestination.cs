/*
 * Describes where backup files go: a base path, a file name format, and switches that add
 * per-server, per-instance and per-database subfolders.
 */
namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	/// <summary>
	/// contains basic (logical) backup destination setting.
	/// </summary>
	public interface IBackupDestination
	{

		bool SupplyAtDeploymentTime { get; set; }

		string BackupPath { get; set; }

		string BackupFileNameFormat { get; set; }

		bool CreateSubdirectoryForServer { get; set; }

		bool CreateSubdirectoryForInstance { get; set; }

		bool CreateSubdirectoryForDatabase { get; set; }
	}
}
