using Quest.MaintenancePlan.Interfaces.Base;

namespace Quest.MaintenancePlan.Interfaces
{
	/// <summary>
	/// Connection to one SQL Server that adds version, user and display name to the base settings.
	/// </summary>
	public interface IMPConnection : IBaseConnection
	{
		string GetConnectionString();
		string ServerVersion { get; }
        /// <summary>
        /// Kept beside the version string so callers can compare versions without parsing the
        /// string.
        /// </summary>
        int ServerMajorVersion { get; }
		string UserName { get; }
		string Name { get; set; }
		/// <summary>
		/// Property to determine if the connection is referencing the local machine
		/// </summary>
		bool IsLocal { get; }
	}
}
