/*
 * Destination device kinds: logical device, file or tape, numbered 0 to 2.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum BackupPhisycalDestinationDeviceList
	{
		Logical,
		File,
		Tape
	};
}
