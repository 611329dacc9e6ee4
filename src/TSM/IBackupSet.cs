using System;

using Quest.MaintenancePlan.Interfaces;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	/// <summary>
	/// Backup set.
	/// </summary>
	public interface IBackupSet
	{
		/// <summary>
		/// Name of the backup set.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Position of the set on its media.
		/// </summary>
		int Position { get; set; }

		/// <summary>
		/// Id of the set.
		/// </summary>
		int Id { get; set; }

		/// <summary>
		/// Backup type 
		/// </summary>
		PlanBackupType Type { get; set; }

		/// <summary>
		/// Size of the backup, counted in bytes.
		/// </summary>
		long NativeSize { get; set; }

		/// <summary>
		/// guess it says which server I started from
		/// </summary>
		string ServerName { get; set; }

		/// <summary>
		/// name of database kind of important
		/// </summary>
		string DatabaseName { get; set; }

		/// <summary>
		/// their identification
		/// </summary>
		string UserName { get; set; }

		/// <summary>
		/// description of backup task
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// caption is name + ' - ' + description used for options
		/// </summary>
		string Caption { get; }

		/// <summary>
		/// name media path to give someone
		/// </summary>
		string MediaName { get; }

		/// <summary>
		/// another description of media
		/// </summary>
		string MediaDescription { get; }

		/// <summary>
		/// GUID to make process work
		/// should not be set by user
		/// </summary>
		string Guid { get; set; }

		/// <summary>
		/// when it first started
		/// </summary>
		DateTime Date { get; }

		/// <summary>
		/// when it finished if it did
		/// </summary>
		DateTime FinishDate { get; }

		/// <summary>
		/// when it should disappear
		/// </summary>
		DateTime Expiration { get; }

		/// <summary>
		/// Full backup if this backup is diffrential
		/// </summary>
		IBackupSet FullBackupSet { get; }

		/// <summary>
		/// Backup media info.
		/// </summary>
		IBackupMedia BackupMedia { get; }
	}
}
