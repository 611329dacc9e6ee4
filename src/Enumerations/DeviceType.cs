namespace Quest.MaintenancePlan.Interfaces.Enumerations
{	
	///<summary>
	///The type of backup device.
	///</summary>
	public enum DeviceType
	{
		/// <summary>
		/// Kind of device a backup is written to.
		/// </summary>
		LogicalDevice,
		Tape,
		File,
		Pipe,
		VirtualDevice
	}
}
