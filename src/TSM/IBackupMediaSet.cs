using System.Collections.Generic;
using System;

namespace Quest.MaintenancePlan.Interfaces.TSM
{	
	/// <summary>
	/// Backup media set.
	/// </summary>
	public interface IBackupMediaSet
	{	
		/// <summary>
		/// Get name
		/// </summary>
	    string Name { get; }
		/// <summary>
		/// Get description
		/// </summary>
		string Description { get; }
		/// <summary>
		/// Get media FamilyCount
		/// </summary>
		int FamilyCount { get; }
		/// <summary>
		/// Get FamilySequenceNumber
		/// </summary>
		int FamilySequenceNumber { get; }
		/// <summary>
		/// Get MediaSequenceNumber
		/// </summary>
		int MediaSequenceNumber { get; }
		/// <summary>
		/// Get AppendDatetime
		/// </summary>
		DateTime Date { get; }
		/// <summary>
		/// Get backup content.
		/// </summary>
		IList<IBackupSet> BackupContent { get; }
		/// <summary>
		/// Determine if media has been created by LiteSpeed.
		/// </summary>
		bool IsLiteSpeedMediaSet { get; }
	}
}
