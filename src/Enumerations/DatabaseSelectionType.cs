/*
 * Ways IDatabaseSelection picks databases, from none or all to wildcard or regex expressions.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum DatabaseSelectionType
	{
		None,
		All,
		System,
		User,
		Specific,
		WildcardExpression,
		RegexExpression
	}
}
