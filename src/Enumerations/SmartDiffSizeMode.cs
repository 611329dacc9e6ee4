/*
 * Size basis for IFastCompressionOptions.SizeMode: actual data pages, or the differential-to-full
 * size.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum SmartDiffSizeMode
	{
		ActualDataPages,
		SizeBetweenDidfferentialAndFull
	}
}
