using System.Data.SqlClient;

namespace Quest.MaintenancePlan.Interfaces
{
	/// <summary>
	/// Generates Transact-SQL Batch Commands
	/// </summary>
	public interface IGenerateSQLCommands
	{
		/// <summary>
		/// Generate the SQL batch commands.
		/// </summary>
		string BatchCommands(SqlConnection connection);
	}
}
