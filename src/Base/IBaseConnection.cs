namespace Quest.MaintenancePlan.Interfaces.Base
{
	/// <summary>
	/// Definition of SQL Server connection.
	/// </summary>
	public interface IBaseConnection
	{
		/// <summary>
		/// Determine if Windows Authentication will be used to connect to database server.
		/// If false then SQL Server Authentication will be used
		/// </summary>
		bool WinAuthentication { get; set; }
		/// <summary>
		/// Determine database server name.
		/// For named instance format should be: MachineName\InstanceName
		/// </summary>
		string ServerName { get; set; }
		/// <summary>
		/// Login name of the user of SQL Server Authentication is used.
		/// </summary>
		string Login { get; set; }
		/// <summary>
		/// Password for the user if SQL Server Authentication is used.
		/// </summary>
		string Password { get; set; }
	}
}
