/*
 * How output is written to a file: append (0) or overwrite (1).
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum FileWriteMode
	{
		Append,
		Overwrite
	}
}
