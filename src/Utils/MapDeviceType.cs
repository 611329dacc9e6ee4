/*
 * Device kinds mapped to fixed codes: Device 2, Tape 5, Pipe 6, Unknown -1.
 */
namespace Quest.MaintenancePlan.Interfaces.Utils
{
	public enum MapDeviceType
	{
		Device = 2,
		Tape = 5,
		Pipe = 6,
		Unknown = -1
	}
}
