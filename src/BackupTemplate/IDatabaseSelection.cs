/*
 * Says which databases a template targets: a DatabaseSelectionType, a list of expression strings,
 * and ExcludeMode flags that can be combined.
 */
using Quest.MaintenancePlan.Interfaces.Enumerations;
using System.Collections.Specialized;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface IDatabaseSelection
	{
		DatabaseSelectionType SelectionType { get; set; }
		StringCollection Expressions { get; set; }
		ExcludeMode ExcludeMode { get; set; }
	}
}
