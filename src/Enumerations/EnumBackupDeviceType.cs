/*
 * Backup device kinds, numbered 0 for Disk through 4 for SmartDisk.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum EnumBackupDeviceType
	{
		Disk,
		Tape,
		TSM,
		TSMArchive,
		SmartDisk
    }
}
