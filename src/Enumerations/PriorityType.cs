using System.ComponentModel;

namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
    /// <summary>
    /// Process priority
    /// </summary>
	public enum PriorityType
	{
        /// <summary>
        /// Priority is not set
        /// </summary>
        NotSet = -1,
        /// <summary>
        /// Normal process priority
        /// </summary>
		[Description("Normal")]
		pNormal = 0,
        /// <summary>
        /// Above normal process priority
        /// </summary>
		[Description("Above Normal")]
		pAboveNormal = 1,
        /// <summary>
        /// High process priority
        /// </summary>
		[Description("High")]
		pHigh = 2
	}
}
