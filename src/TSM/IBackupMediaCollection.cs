using System.Collections.Generic;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	/// <summary>
	/// Media collection interface
	/// </summary>
	public interface IBackupMediaCollection : IList<Quest.MaintenancePlan.Interfaces.TSM.IBackupMedia>
	{
		/// <summary>
		/// Add backup media into the collection
		/// </summary>
		/// <param name="name">Logical backup device name</param>
		/// <param name="physicalLocation">Physical backup device location</param>
		/// <param name="type">Backup device type</param>
		void Add (string name, string physicalLocation, LiteSpeedBackupDeviceType type);
	}
}
