/*
 * Serializable, mutable record of one TSM backup's settings: high- and low-level names, management
 * class, point in time, backup type, server and database. Each is a plain get/set property over
 * its own field, with no validation. Values not assigned keep their type defaults: null for the
 * strings and the default PlanBackupType value.
 */
using System;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	[Serializable]	
	public class TSMBackup:ITSMBackup
	{
		private string highLevel;
		private string lowLevel;
		private string managementClass;
		private string pointInTime;
		private PlanBackupType  backupType;
		private string serverName;
		private string databaseName;

		public string HighLevel
		{
			get{return highLevel;}
			set{highLevel=value;}
		}

		public string LowLevel
		{
			get{return lowLevel;}
			set{lowLevel=value;}
		}

		public string ManagementClass
		{
			get{return managementClass;}
			set{managementClass=value;}
		}

		public string PointInTime
		{
			get{return pointInTime;}
			set{pointInTime=value;}
		}

		public PlanBackupType BackupType
		{
			get{return backupType;}
			set{backupType=value;}
		}

		public string Server
		{
			get{return serverName;}
			set{serverName=value;}
		}

		public string Database
		{
			get{return databaseName;}
			set{databaseName=value;}
		}

	}
}
