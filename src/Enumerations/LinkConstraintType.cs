/*
 * Link condition kinds numbered 1 to 4: expression, constraint, both, or either.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum LinkConstraintType
	{
        Expression = 1,
        Constraint = 2,
        ExpressionAndConstraint = 3,
        ExpressionOrConstraint = 4
	}
}
