/*
 * Serializable storage settings: two destination lists plus scalar options. The list setters never
 * replace the list object. They clear it and copy the new items in, so references handed out
 * earlier stay current. Assigning the same list is skipped, since clearing it first would empty
 * it, and assigning null leaves it empty. BackupTo is reachable only through the ITSMStorage
 * interface.
 */
using System;
using System.Collections;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	[Serializable]	
	public class TSMStorage:ITSMStorage
	{
		private readonly ArrayList backupTo = new ArrayList();
		private readonly ArrayList backupPath = new ArrayList();
		
		ArrayList ITSMStorage.BackupTo
		{
			get{ return this.backupTo;}
			set
			{ 
				if (ReferenceEquals(this.backupTo, value) == false)
				{
					this.backupTo.Clear();
					if (value != null)
						this.backupTo.AddRange(value);
				}
			}
		}

		public ArrayList BackupPath
		{
			get{ return this.backupPath;}
			set
			{ 
				if (ReferenceEquals(this.backupPath, value) == false)
				{
					this.backupPath.Clear();
					if (value != null)
						this.backupPath.AddRange(value);
				}
			}
		}

    public int DeviceTimeoutMinutes { get; set; }

		public bool IsArchive { get; set; }

		public string ClientNode { get; set; }

		public string ClientOwnerPassword{ get; set; }

		public string ConfigurationFile{ get; set; }

		public string ManagementClass { get; set; }

		public bool UsePasswordAccessGenerate { get; set; }

	}
}
