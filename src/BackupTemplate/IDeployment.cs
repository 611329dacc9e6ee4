/*
 * Read-only view of one template deployment: the template, backup locations, a custom database
 * list, the notification operator, the DeploymentType action, and a list of Guids for deployed
 * objects.
 */
using System.Collections.Specialized;
using System;
using System.Collections.Generic;

using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface IDeployment
	{
		IBackupTemplate BackupTemplate { get; }
		
		StringCollection BackupLocation { get; }

		StringCollection CustomDatabaseList { get; }

		string NotificationOperator { get; }

		DeploymentType DeploymentType { get; }

        List<Guid> DeployedObjects { get; }
	}
}
