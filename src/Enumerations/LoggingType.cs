/*
 * Logging levels for a backup: none, crash dump, verbose, or verbose on failure only.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum LoggingType
	{
		None,
		CrashDump,
		Verbose,
		VerboseOnFailure
	}
}
