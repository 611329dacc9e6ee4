/*
 * Backup media device kinds, with Unknown at 5 and SmartDisk at 6.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum LiteSpeedBackupDeviceType
	{
		BackupDevice,
		Tape,
		File,
		Pipe,
		TSM,
		Unknown,
		SmartDisk
	};
}
