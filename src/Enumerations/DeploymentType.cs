/*
 * Actions a deployment applies: redeploy, rename-disable-and-replace, remove, or disable.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum DeploymentType 
	{
		ReDeploy,
		RenameAndDisableOldDeployNew,
		Remove,
		Disable 
	}
}
