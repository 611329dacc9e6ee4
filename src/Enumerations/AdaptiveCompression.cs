/*
 * Adaptive compression choice: off, or tuned for size or speed; None is 0.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum AdaptiveCompression
	{
		None,
		Size,
		Speed
	}
}
